/*
 * Typed, read-only access to the application's settings: each property asks the inherited GetValue
 * for one fixed key and returns the text as it is. The two image-width properties convert that
 * text with int.Parse. Nothing is cached, so every property read calls GetValue again.
 */
using Quatadex.Mobile.Core.Settings;

namespace IXREMEX.Settings.Application
{
	public class ApplicationSettings : Quatadex.Mobile.Core.Settings.ApplicationSettings
	{
		public string BackendUri
		{
			get
			{
				return GetValue("BackendUri");
			}
		}

		public string SmsParams
		{
			get
			{
				return GetValue("SmsParams");
			}
		}

		public string AppId
		{
			get
			{
				return GetValue("AppId");
			}
		}

		public string TpvPayCompleted
		{
			get
			{
				return GetValue("TpvPayCompleted");
			}
		}

		public string TpvPayError
		{
			get
			{
				return GetValue("TpvPayError");
			}
		}

		/// <summary>
		/// int.Parse throws if the stored text is not a plain integer, so a value such as "800px"
		/// fails on every read of this property.
		/// </summary>
		public int MaxImageWidth
		{
			get
			{
				return int.Parse(GetValue("MaxImageWidth"));
			}
		}

		/// <summary>
		/// AddDocumentViewModel uses this width for the preview copy of each picked image and
		/// MaxImageWidth for the copy that is stored.
		/// </summary>
		public int MaxImageWidthThumbnail
		{
			get
			{
				return int.Parse(GetValue("MaxImageWidthThumbnail"));
			}
		}

		public string StoreLinkIos
		{
			get
			{
				return GetValue("StoreLinkIos");
			}
		}

		public string StoreLinkAndroid
		{
			get
			{
				return GetValue("StoreLinkAndroid");
			}
		}

		public string SinistersCompaniesUri
		{
			get
			{
				return GetValue("SinistersCompaniesUri");
			}
		}

		public string SinistersAutosUri
		{
			get
			{
				return GetValue("SinistersAutosUri");
			}
		}

	}
}
