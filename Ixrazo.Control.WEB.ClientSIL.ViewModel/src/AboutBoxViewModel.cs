using System;
using System.Windows;
using System.Windows.Media.Animation;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
	/// <summary>
	/// About dialog view model; every text and link it exposes is chosen by the client mode, so
	/// adding a mode means checking each switch below.
	/// </summary>
	public class AboutBoxViewModel : DialogViewModelBaseWithValidation<IAboutBoxView, IAboutBoxViewModel>, IAboutBoxViewModel
	{
		private readonly IClientViewModelServices clientViewModelServices;
		private readonly ISilverlightCurrentAppServices currentAppServices;

		#region Constructors
		public AboutBoxViewModel(IAboutBoxView extView, IUIDispatcher extDispatcher, IUserInactivityDetector extInactivityDetector, IUserInactivityConfigurationProvider extUserInactivityConfig, IUserInactivityTimeoutProcessor extUserInactivityTOProcessor, IClientViewModelServices extClientViewModelServices, ISilverlightCurrentAppServices extCurrentAppServices) : base(extView, extDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
		{
			// Only the client services are null-checked; the app services are stored as given and
			// are first used when the download-link visibility is read.
			if (extClientViewModelServices == null)
			{
				throw new ArgumentNullException("extClientViewModelServices");
			}
			clientViewModelServices = extClientViewModelServices;
			currentAppServices = extCurrentAppServices;
		}
		#endregion

		#region View-binded methods (properties & commands)
		public virtual string Description
		{
			get
			{
				// Cytedor, Pelbefen and Travel share one text; Ixrazo and any other mode fall
				// through to the default text.
				switch (clientViewModelServices.ClientMode)
				{
					case ClientModes.Cytedor:
					case ClientModes.Pelbefen:
					case ClientModes.Travel:
					return Catalog.About_SyvaNiascription;

					case ClientModes.Ixrazo:
					default:
					return Catalog.About_IxrazoDescription;
				}
			}
		}

		public virtual string ApplicationVersion
		{
			get
			{
				System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
				System.Version assemblyVersion = ( new System.Reflection.AssemblyName( assembly.FullName ) ).Version;
				return assemblyVersion.ToString();
			}
		}

		public virtual string Copyright
		{
			get
			{
				switch (clientViewModelServices.ClientMode)
				{
					case ClientModes.Cytedor:
					case ClientModes.Pelbefen:
					case ClientModes.Travel:
					return Catalog.About_CytedorCopyright;

					case ClientModes.Ixrazo:
					default:
					return Catalog.About_IxrazoCopyright;
				}
			}
		}

		public virtual string CopyrightNavigateURL
		{
			get
			{
				switch (clientViewModelServices.ClientMode)
				{
					case ClientModes.Cytedor:
					case ClientModes.Pelbefen:
					case ClientModes.Travel:
						return "http://www.partner-portal.example";

					case ClientModes.Ixrazo:
					default:
						return "http://www.vendor-site.example";
				}
			}
		}

		public virtual Visibility NewVersionDownloadLinkVisible
		{
			get
			{
				// The link is only ever visible when running out of browser; inside the browser it
				// is collapsed whatever the mode.
				if (currentAppServices.IsRunningOutOfBrowser)
				{
					// Travel, Cytedor and Pelbefen hide the link, matching the empty URI returned
					// for them below.
					switch (clientViewModelServices.ClientMode)
					{
						case ClientModes.Travel:
							return Visibility.Collapsed;

						case ClientModes.Cytedor:
						case ClientModes.Pelbefen:
							return Visibility.Collapsed;

						case ClientModes.Ixrazo:
						default:
							return Visibility.Visible;
					}
				}
				else
				{
					return Visibility.Collapsed;
				}
			}
		}

		public virtual string DownloanNewOOBversionUri
		{
			get
			{
				switch (clientViewModelServices.ClientMode)
				{
					case ClientModes.Travel:
						return string.Empty;

					case ClientModes.Cytedor:
					case ClientModes.Pelbefen:
						return string.Empty;

					case ClientModes.TelvoLia:
						return "https://downloads.example/clientbin/FleetEditionSetup.exe";

					default:
						return "https://downloads.example/clientbin/ClientSetup.exe";
				}
			}
		}
		#endregion


		/// <summary>
		/// Validation of input view parameters on Internal-Close Request (i.e. binded to the Close-button)
		/// Do not interpret this method as "on close" - there's reserved to detect an exceptional close, not to validate entered data
		/// ATTENTION: The "IsValid" checks are done on the ViewModel class level automatically. This method is intended 
		/// only for additional internal checks (if tested property is not covered by databold or parentView validation)
		/// </summary>
		/// <param name="extParam"></param>
		/// <returns>TRUE if passed</returns>
		protected override bool CanCloseOk(object extParam)
		{
			// Nothing extra to check here, so the dialog can always be closed with OK.
			return true;
		}

		/// <summary>
		/// Validation of input view parameters on Internal-Close Request (i.e. binded to the Close-button)
		/// Do not interpret this method as "on close" - there's reserved to detect an exceptional close, not to validate entered data
		/// ATTENTION: The "IsValid" checks are done on the ViewModel class level automatically. This method is intended 
		/// only for additional internal checks (if tested property is not covered by databold or parentView validation)
		/// </summary>
		/// <param name="extParam"></param>
		/// <returns>TRUE if passed</returns>
		protected override bool CanCloseCancel(object extParam)
		{
			// Likewise, closing with Cancel is never blocked.
			return true;
		}

	}
}
