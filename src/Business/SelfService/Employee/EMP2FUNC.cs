/*
 * Wraps an EMP2FUNCDTO as an IEntity; data is a fresh empty DTO or the one passed to the
 * constructor.
 */
using iTimeBusinessLayer.Data.SelfService.Employee;

namespace iTimeBusinessLayer.Business.SelfService.Employee
{
    public class EMP2FUNC : IEntity<EMP2FUNCDTO>
    {
        public EMP2FUNCDTO data { get; set; }

        public EMP2FUNC()
        {
            data = new EMP2FUNCDTO();
        }

        public EMP2FUNC(EMP2FUNCDTO dto)
        {
            data = dto;
        }
    }
}
