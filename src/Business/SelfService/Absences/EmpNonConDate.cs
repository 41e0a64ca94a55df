/*
 * Wraps an EmpNonConDateDTO in its data property as an IEntity. Construction either creates a new
 * empty DTO, uses a DTO passed in, or fetches one by integer code through the data layer's
 * GetObject.
 */
using System.Linq.Expressions;
using System.Data.SqlClient;
using welrobex.Common.Data;
using iTimeBusinessLayer.Data.SelfService.Absences;
using iTimeBusinessLayer.Business.SelfService.Rotas;
using iTimeBusinessLayer.Repository.SelfService.Rotas;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Business.SelfService.Absences
{
	public class EmpNonConDate : IEntity<EmpNonConDateDTO>
	{
		public EmpNonConDate()
		{
			data = new EmpNonConDateDTO();
		}

		public EmpNonConDate(EmpNonConDateDTO dto)
		{
			data = dto;
		}

		public EmpNonConDate(int code)
		{
			data = GetDataLayer.GetObject<EmpNonConDateDTO>(code);
		}

		public EmpNonConDateDTO data { get; set; }
	}
}
