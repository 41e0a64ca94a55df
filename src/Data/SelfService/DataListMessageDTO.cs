/*
 * Extends SS_MessageDTO with an Author string, mapped with DataMapping false, and is linked to
 * Business.SelfService.DataListMessage through Entity.
 */
namespace iTimeBusinessLayer.Data.SelfService
{
    [Entity(typeof(iTimeBusinessLayer.Business.SelfService.DataListMessage))]
    public class DataListMessageDTO : SS_MessageDTO, IData.SelfService.IDataListMessageDTO
    {
        [DataAttributes.DataMapping("Author", false)]
        public string Author { get; set; }
    }
}
