/*
 * Row type for the Session table, keyed on SES_Id. Its constructor stamps each new instance with
 * start and last-communication times, a fresh token and no end time.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData.SelfService;
using iTimeBusinessLayer.Repository;

namespace iTimeBusinessLayer.Data
{
   [TableMapping("Session", null, null)]
   [Entity(typeof(iTimeBusinessLayer.Business.MainSession))]
   public class MainSessionDTO : BaseObject<MainSessionDTO>, IMainSessionDTO
   {

      /// <summary>
      /// Each timestamp reads UtcNow separately, so the two can differ by a tick, and comparing
      /// them with local times needs a conversion first.
      /// </summary>
      public MainSessionDTO()
      {
         SES_Start = DateTime.UtcNow;
         SES_LastCommunication = DateTime.UtcNow;
         // Each instance gets a new GUID string, 36 characters long in the default format with
         // hyphens.
         SES_Token = Guid.NewGuid().ToString();
         SES_End = null;
      }
      [DataMapping("SES_Id", false)]
      [TableUniqueKey]
      public int SES_Id { get; set; }
      [DataMapping("SES_Reference")]
      public string SES_Reference { get; set; }
      [DataMapping("SES_Token")]
      public string SES_Token { get; set; }
      [DataMapping("SES_Start")]
      public DateTime SES_Start { get; set; }
      [DataMapping("SES_LastCommunication")]
      public DateTime SES_LastCommunication { get; set; }
      [DataMapping("SES_End")]
      public DateTime? SES_End { get; set; }
      [DataMapping("SES_ExpirationReason")]
      public string SES_ExpirationReason { get; set; }
      [DataMapping("SES_Product")]
      public int SES_Product { get; set; }

   }
}
