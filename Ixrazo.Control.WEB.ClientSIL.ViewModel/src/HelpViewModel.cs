/*
 * Backs a help dialog that lists descriptions of new functions, read once in the constructor from
 * an XML text resource picked by client mode. The constructor parses that XML into
 * NewFunctionDescriptionItem objects, sorts them newest first into Functions and preselects the
 * first one. OK and Cancel are always allowed, and the explicit interface members pass through to
 * the base dialog's commands and close event. NewestFunctionTimeGMT reports the latest release
 * time in UTC.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Runtime.Serialization;
using System.Xml.Linq;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using DanielVaughan.Logging;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
	public class HelpViewModel : DialogViewModelBaseWithValidation<IHelpView, IHelpViewModel>, IHelpViewModel
	{
		private ILog log;

		private ObservableCollection<NewFunctionDescriptionItem> _functions;

		private NewFunctionDescriptionItem _selectedFunction;

		public HelpViewModel(IHelpView extView,
			IUIDispatcher extDispatcher,
			IUserInactivityDetector extInactivityDetector,
			IUserInactivityConfigurationProvider extUserInactivityConfig,
			IUserInactivityTimeoutProcessor extUserInactivityTOProcessor,
			ILog extLog,
			IClientViewModelServices extClientServices)
			: base(extView, extDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
		{
			if (extLog == null)
			{
				throw new ArgumentNullException("extLog");
			}
			log = extLog;

			StringReader stringReader;

			// Three cash and payment terminal modes share the _ET variant of the XML; every other
			// mode, including unlisted values, gets the default text.
			switch (extClientServices.ClientMode)
			{
				case ClientModes.BankCashDispenser:
				case ClientModes.ETerminalCashRecycler:
				case ClientModes.ETerminalPayment:
					stringReader = new StringReader(Catalog.FunctionsDescriptionXML_ET);
					break;
				default:
					stringReader = new StringReader(Catalog.FunctionsDescriptionXML);
					break;
			}

			// Load throws if the resource text is not well-formed XML, so construction fails on a
			// bad resource.
			XDocument xDoc = XDocument.Load(stringReader);
			XName xnHelpViewModelNewFunctionDescriptionItem = XName.Get("HelpViewModel.NewFunctionDescriptionItem");
			XName xnArrayOfHelpViewModelNewFunctionDescriptionItem = XName.Get("ArrayOfHelpViewModel.NewFunctionDescriptionItem");

			var functionsItemList = new List<NewFunctionDescriptionItem>();

			// xDoc.Elements() yields only the root element, so this loop runs once. Names are
			// compared by local name only, so namespaces are ignored, and a root with any other
			// name yields an empty list.
			foreach (XElement xItem in xDoc.Elements())
			{
				if (xItem.Name.LocalName == xnArrayOfHelpViewModelNewFunctionDescriptionItem.LocalName)
				{
					foreach(var el in xItem.Elements())
					{
						if (el.Name.LocalName == xnHelpViewModelNewFunctionDescriptionItem.LocalName)
						{
							// One item is added for each matching element, even one with no known
							// children. Missing fields keep the constructor defaults of empty
							// strings and DateTime.MinValue, and a repeated child overwrites the
							// earlier value.
							var itemList = new NewFunctionDescriptionItem();
							foreach (XElement el2 in el.Elements())
							{
								switch (el2.Name.LocalName)
								{
									case "FunctionReleaseTime":
										// DateTime.Parse reads the text with the current culture
										// and throws FormatException on text it cannot read, which
										// aborts construction.
										itemList.FunctionReleaseTime = DateTime.Parse(el2.Value);
										break;
									case "Description":
										itemList.Description = el2.Value;
										break;
									case "DetailedDescription":
										itemList.DetailedDescription = el2.Value;
										break;
								}
							}
							functionsItemList.Add(itemList);
						}
					}
				}
			}
			// With times 2010-03-01 and 2011-05-01, the later item comes first. OrderByDescending
			// is stable, so items with equal times keep their document order.
			Functions = new ObservableCollection<NewFunctionDescriptionItem>(
				functionsItemList.OrderByDescending(fi => fi.FunctionReleaseTime));

			// An empty list leaves SelectedFunction null.
			if (Functions.Count > 0)
			{
				SelectedFunction = Functions[0];
			}
		}

		/// <summary>
		/// Holds one function entry. The constructor sets both strings to empty, so an item with no
		/// text children shows empty text instead of null.
		/// </summary>
		[DataContract]
		public class NewFunctionDescriptionItem
		{
			public NewFunctionDescriptionItem()
			{
				Description = String.Empty;
				DetailedDescription = String.Empty;
			}

			[DataMember]
			public DateTime FunctionReleaseTime { get; set; }

			[DataMember]
			public string Description { get; set; }

			[DataMember]
			public string DetailedDescription { get; set; }
		}

		/// <summary>
		/// Both checks return true, so the OK and Cancel commands are always enabled.
		/// </summary>
		protected override bool CanCloseOk(object extParam)
		{
			return true;
		}

		protected override bool CanCloseCancel(object extParam)
		{
			return true;
		}

		/// <summary>
		/// The explicit interface members add no logic and expose the base class's commands and
		/// event through IDialogViewModel.
		/// </summary>
		RelayCommand IDialogViewModel<IHelpView, IHelpViewModel>.CloseOkCommand
		{ get { return base.CloseOkCommand; } }

		RelayCommand IDialogViewModel<IHelpView, IHelpViewModel>.CloseCancelCommand
		{ get { return base.CloseCancelCommand; } }

		event Action<IHelpViewModel, MessageBoxResult> IDialogViewModel<IHelpView, IHelpViewModel>.OnViewClosed
		{
			add { base.OnViewClosed += value; }
			remove { base.OnViewClosed -= value; }
		}

		public ObservableCollection<NewFunctionDescriptionItem> Functions
		{
			get { return _functions; }
			private set
			{
				_functions = value;
				CallPropertyChanged("Functions");
			}
		}

		public virtual NewFunctionDescriptionItem SelectedFunction
		{
			get
			{
				return _selectedFunction;
			}
			set
			{
				// Items are compared by reference, so assigning the current item again raises no
				// notification.
				if (value != _selectedFunction)
				{
					_selectedFunction = value;
					CallPropertyChanged("SelectedFunction");
				}
			}
		}

		public DateTime NewestFunctionTimeGMT
		{
			get
			{
				// Max throws InvalidOperationException when Functions is empty. ToUniversalTime
				// treats any value whose Kind is not Utc as local time before converting it.
				return Functions.Max(fdi => fdi.FunctionReleaseTime).ToUniversalTime();
			}
		}
	}
}
