/*
 * Builds the company claim DTO from an OpeningSinisterCompanyModel, copying fields onto their
 * Spanish-named counterparts and adjusting the sinister cause. Harmed persons go through a list
 * overload that hands each item to the single HarmedUserModel overload. Null models and lists
 * produce a new DTO or an empty list, never null.
 */
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto.OpeningSinister;
using System.Collections.Generic;

namespace IXREMEX.Mapper.ToDto.OpeningSinister
{
	public static class OpeningSinisterCompanyModelToDtoMapping
	{
		#region Mapping
		public static OpeningSinisterCompanyDto ToDto(this OpeningSinisterCompanyModel model)
		{
		OpeningSinisterCompanyDto dto = new OpeningSinisterCompanyDto();
		if (model != null)
		{
			dto.poliza = model.Poliza;
			dto.nif = model.Nif;
			dto.tipoSiniestro = model.SinisterType;
			dto.tipologiaSiniestro = model.SinisterTypology;
                //si el valor es "0", enviar "-1"
                dto.causaSiniestro = model.SinisterCause == "0" ? "-1" :  model.SinisterCause;
                dto.fecha = model.Date;
			dto.dirPerjudicado = model.Address;
			dto.cp = model.PostalCode;
			dto.poblacion = model.City;
			dto.circunstancias = model.Circumstances;
			dto.danos = model.Damages;
			dto.nombre = model.Name;
			dto.telefono = model.Telf;
			dto.email = model.Email;
			// A null HarmedPersons still yields an empty perjudicados list, because the list
			// overload checks for null first.
			dto.perjudicados = model.HarmedPersons.ToDto();
		}

		return dto;
        }

		public static IEnumerable<HarmedPersonDto> ToDto(this IEnumerable<HarmedUserModel> modelList)
		{
			List<HarmedPersonDto> dtoList = new List<HarmedPersonDto>();
			if (modelList != null)
			{
				foreach (HarmedUserModel model in modelList)
				{
					dtoList.Add(model.ToDto());
				}
			}
			return dtoList;
		}

		public static HarmedPersonDto ToDto(this HarmedUserModel model)
		{
			HarmedPersonDto dto = new HarmedPersonDto();
			if (model != null)
			{
				dto.nombre = model.Name;
				// The boolean HarmedPerson picks the person kind: true gives "Persona física",
				// false gives "Persona jurídica".
				dto.tipoPerjudicado = model.HarmedPerson ? "Persona física" : "Persona jurídica";
                dto.empresa = model.HarmedCompany;
                dto.apellido1 = model.Surname;
				// A null or empty second surname becomes string.Empty, so apellido2 is never null
				// for a non-null model.
				dto.apellido2 = string.IsNullOrEmpty(model.SecondSurname) ? string.Empty : model.SecondSurname;
				dto.telefono = model.Telf;
				dto.email = model.Email;
			}
			return dto;
		} 
		#endregion
	}
}
