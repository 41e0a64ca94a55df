using iTimeBusinessLayer.Data;


namespace iTimeBusinessLayer.Business {
    /// <summary>
    /// Wraps an EmpLokerDTO as an IEntity; its only constructor starts data with a new DTO.
    /// </summary>
    public class welrobex_Locker_GetLockEmp : IEntity<EmpLokerDTO> {
        public EmpLokerDTO data { get; set; }
        public welrobex_Locker_GetLockEmp() {
            data = new EmpLokerDTO();
        }
    }
}
