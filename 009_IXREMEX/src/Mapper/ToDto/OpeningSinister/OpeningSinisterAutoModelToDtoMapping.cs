/*
 * Converts an auto claim model into an OpeningSinisterAutoDto, copying each property onto its
 * Spanish-named DTO field. Opposing parties go through a list overload that maps each
 * ContraryModel with the single-item overload. Null inputs give a fresh DTO or an empty list
 * instead of null.
 */
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto.OpeningSinister;
using System.Collections.Generic;

namespace IXREMEX.Mapper.ToDto.OpeningSinister
{
	public static class OpeningSinisterAutoModelToDtoMapping
	{
		#region Mapping
		public static OpeningSinisterAutoDto ToDto(this OpeningSinisterAutoModel model)
		{
			OpeningSinisterAutoDto dto = new OpeningSinisterAutoDto();
			if (model != null)
			{
				dto.poliza = model.Poliza;
				dto.matricula = model.LicensePlate;
				dto.nifTomador = model.NifHolder;
				dto.nifColaborador = model.NifCollaborator;
				dto.movil = model.Telf;
				dto.email = model.Email;
				dto.tipologiaSiniestro = model.SinisterTypology;
				dto.causaSiniestro = model.SinisterCause;
				dto.fecha = model.Date;
				dto.dirPerjudicado = model.Address;
				dto.cp = model.PostalCode;
				dto.poblacion = model.City;
				dto.circunstancias = model.Circumstances;
				dto.danos = model.Damages;
				dto.contrario = model.Contrary;
				// Contraries is passed even when null, because the list overload then returns an
				// empty list, so contrarios is never null for a non-null model.
				dto.contrarios = model.Contraries.ToDto();
				dto.pol_id = model.PolId;
				dto.pol_oficode = model.PolOfiCode;
			}

			return dto;
		}

		public static IEnumerable<ContraryDto> ToDto(this IEnumerable<ContraryModel> modelList)
		{
			List<ContraryDto> dtoList = new List<ContraryDto>();
			if (modelList != null)
			{
				foreach (ContraryModel model in modelList)
				{
					// A null element maps to an empty ContraryDto, so two inputs with one null
					// give two DTOs.
					dtoList.Add(model.ToDto());
				}
			}
			return dtoList;
		}

		public static ContraryDto ToDto(this ContraryModel model)
		{
			ContraryDto dto =  new ContraryDto();
			if (model != null)
			{
				dto.nombre = model.Name;
				dto.apellido1 = model.Surname;
				dto.apellido2 = model.SecondSurname;
				dto.matricula = model.LicensePlate;
				dto.cia = model.Cia;
				dto.poliza = model.Poliza;
			}

			return dto;
		}
		#endregion
	}
}
