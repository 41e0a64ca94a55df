/*
 * Row type for the Product table, keyed on PRO_Id.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using System.Linq.Expressions;

namespace iTimeBusinessLayer.Data
{
   [TableMapping("Product", null, null)]
   [Entity(typeof(iTimeBusinessLayer.Business.Product))]
   
   public class ProductDTO : welrobex.Common.Data.BaseObject<ProductDTO>, iTimeBusinessLayer.IData.IProductDTO
   {
      #region Properties
      [DataMapping("PRO_Id", false)]
      [TableUniqueKey]
      public int PRO_Id { get; set; }

      [DataMapping("PRO_Name")]
      public string PRO_Name { get; set; }

      /// <summary>
      /// The archived state is a char, not a bool, and since no default is set, a new instance
      /// holds '\0' until it is assigned.
      /// </summary>
      [DataMapping("PRO_Archived")]
      public char PRO_Archived { get; set; }

      #endregion
   }
}
