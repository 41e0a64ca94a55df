/*
 * Holds one ProductDTO in data, created empty or taken from the caller, with no methods beyond the
 * constructors.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Product class
    /// </summary>
	public class Product : IEntity<ProductDTO>
    {
        #region Constructors
        public Product()
        {
            data = new ProductDTO();
        }
        public Product(ProductDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public ProductDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
