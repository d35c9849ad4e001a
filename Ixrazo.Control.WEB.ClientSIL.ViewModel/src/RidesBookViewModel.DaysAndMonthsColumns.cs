/*
 * Holds boolean flags for the numbered Days and Months columns of the rides book view model, with
 * two flags, SI and IMP, for each column number. Code in the class changes a flag through its
 * private setter. The setter compares the new value with the stored one and, only when they
 * differ, stores it and then calls CallPropertyChanged with the property's name, so anything bound
 * to that name reads the new value. Assigning an unchanged value does nothing. All the accessors
 * use the same pattern, so a change to one should normally be made to all of them.
 */
#region Usings

using System.Windows;
using Ixrazo.Control.Interface.SILBL;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.View;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using Microsoft.Maps.MapControl;
using System.ServiceModel.PollingDuplex;


#endregion


namespace Ixrazo.Control.WEB.ClientSIL.ViewModel

{
    public partial class RidesBookViewModel : ViewModelBase,
	                                  IRidesBookControlViewModel,
	                                  IViewModel<IRidesBookView>,
	                                  IGeneralViewModel,
	                                  AsyncDataPagedCollectionView<LevelWatchedDeviceStateArchive, AsyncPagedDataProvider_Resolver_CANReportChartData>.IAsyncPagedDataProvider<LevelWatchedDeviceStateArchive,AsyncPagedDataProvider_Resolver_CANReportChartData>,
	                                  IRidesBookDayDataInfoProvider,
	                                  IReinitializable
    {

        #region Properties


		/// <summary>
		/// Read-only to callers outside the class. Together with
		/// RidesBook_Days_Column28_IMP_VisibleEx it forms the pair of flags for Days column 28,
		/// which is the lowest Days column number in this list. Because the setter is private, an
		/// override in a derived class can replace only the getter. It cannot take part in the
		/// guarded store-and-notify path below.
		/// </summary>
		public virtual bool RidesBook_Days_Column28_SI_VisibleEx
		{
			// Returns the backing field directly, with no computation, so after a change
			// notification a bound reader sees exactly the value the setter stored.
			get { return _ridesBook_Days_Column28_SI_VisibleEx; }
			// Private, so only members of RidesBookViewModel, including code in its other partial
			// declarations, can assign this flag. Views and other callers can only read it.
			private set
			{
				// Suppresses redundant notifications. For example, if the field is false,
				// assigning false skips the whole block. Assigning true stores it and raises one
				// notification, and assigning true again raises none.
				if (value != _ridesBook_Days_Column28_SI_VisibleEx)
				{
					// The field is updated before the notification, so any handler that reads the
					// getter while CallPropertyChanged runs already sees the new value.
					_ridesBook_Days_Column28_SI_VisibleEx = value;
					// The string must match the property name exactly. If the property is renamed
					// and this literal is not, listeners keyed on the name never learn of the
					// change.
					CallPropertyChanged("RidesBook_Days_Column28_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP half of the Days column 28 pair. It is stored and notified independently, so setting
		/// one half of the pair never changes the other.
		/// </summary>
		public virtual bool RidesBook_Days_Column28_IMP_VisibleEx
		{
			get { return _ridesBook_Days_Column28_IMP_VisibleEx; }
			private set
			{
				// Same guard as its SI counterpart. Only a real change from false to true, or from
				// true to false, reaches the store and the notification.
				if (value != _ridesBook_Days_Column28_IMP_VisibleEx)
				{
					_ridesBook_Days_Column28_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Days_Column28_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Days column 29. It follows the same private-set, guarded-notify pattern, so
		/// an assignment that does not change the value raises no event.
		/// </summary>
		public virtual bool RidesBook_Days_Column29_SI_VisibleEx
		{
			get { return _ridesBook_Days_Column29_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Days_Column29_SI_VisibleEx)
				{
					_ridesBook_Days_Column29_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Days_Column29_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Days column 29, the partner of RidesBook_Days_Column29_SI_VisibleEx.
		/// </summary>
		public virtual bool RidesBook_Days_Column29_IMP_VisibleEx
		{
			get { return _ridesBook_Days_Column29_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Days_Column29_IMP_VisibleEx)
				{
					_ridesBook_Days_Column29_IMP_VisibleEx = value;
					// The notified name carries the IMP suffix. Swapping it with the SI literal
					// above would refresh the wrong binding.
					CallPropertyChanged("RidesBook_Days_Column29_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Days column 30. Only code inside the class can change it, through the
		/// private setter.
		/// </summary>
		public virtual bool RidesBook_Days_Column30_SI_VisibleEx
		{
			get { return _ridesBook_Days_Column30_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Days_Column30_SI_VisibleEx)
				{
					_ridesBook_Days_Column30_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Days_Column30_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Days column 30. Its getter and setter touch only
		/// _ridesBook_Days_Column30_IMP_VisibleEx.
		/// </summary>
		public virtual bool RidesBook_Days_Column30_IMP_VisibleEx
		{
			get { return _ridesBook_Days_Column30_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Days_Column30_IMP_VisibleEx)
				{
					_ridesBook_Days_Column30_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Days_Column30_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Days column 31. Its notification name differs from the IMP one only by the
		/// suffix, so a copy-paste edit here needs care.
		/// </summary>
		public virtual bool RidesBook_Days_Column31_SI_VisibleEx
		{
			get { return _ridesBook_Days_Column31_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Days_Column31_SI_VisibleEx)
				{
					_ridesBook_Days_Column31_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Days_Column31_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Days column 31. Its setter stores the value and notifies only on an actual
		/// change, like the others.
		/// </summary>
		public virtual bool RidesBook_Days_Column31_IMP_VisibleEx
		{
			get { return _ridesBook_Days_Column31_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Days_Column31_IMP_VisibleEx)
				{
					_ridesBook_Days_Column31_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Days_Column31_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Days column 32, the first of the pair for that number.
		/// </summary>
		public virtual bool RidesBook_Days_Column32_SI_VisibleEx
		{
			get { return _ridesBook_Days_Column32_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Days_Column32_SI_VisibleEx)
				{
					_ridesBook_Days_Column32_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Days_Column32_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Days column 32. Reading it has no side effects.
		/// </summary>
		public virtual bool RidesBook_Days_Column32_IMP_VisibleEx
		{
			get { return _ridesBook_Days_Column32_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Days_Column32_IMP_VisibleEx)
				{
					_ridesBook_Days_Column32_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Days_Column32_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Days column 33, changed only from inside the class.
		/// </summary>
		public virtual bool RidesBook_Days_Column33_SI_VisibleEx
		{
			get { return _ridesBook_Days_Column33_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Days_Column33_SI_VisibleEx)
				{
					_ridesBook_Days_Column33_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Days_Column33_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Days column 33, paired with the SI flag above.
		/// </summary>
		public virtual bool RidesBook_Days_Column33_IMP_VisibleEx
		{
			get { return _ridesBook_Days_Column33_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Days_Column33_IMP_VisibleEx)
				{
					_ridesBook_Days_Column33_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Days_Column33_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Days column 34. In this list, the Days number after 34 is 37.
		/// </summary>
		public virtual bool RidesBook_Days_Column34_SI_VisibleEx
		{
			get { return _ridesBook_Days_Column34_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Days_Column34_SI_VisibleEx)
				{
					_ridesBook_Days_Column34_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Days_Column34_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Days column 34. It raises PropertyChanged under its own name only when its
		/// value flips.
		/// </summary>
		public virtual bool RidesBook_Days_Column34_IMP_VisibleEx
		{
			get { return _ridesBook_Days_Column34_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Days_Column34_IMP_VisibleEx)
				{
					_ridesBook_Days_Column34_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Days_Column34_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Days column 37, which follows 34 directly in this list of Days flags.
		/// </summary>
		public virtual bool RidesBook_Days_Column37_SI_VisibleEx
		{
			get { return _ridesBook_Days_Column37_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Days_Column37_SI_VisibleEx)
				{
					_ridesBook_Days_Column37_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Days_Column37_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Days column 37, the partner of the SI flag above.
		/// </summary>
		public virtual bool RidesBook_Days_Column37_IMP_VisibleEx
		{
			get { return _ridesBook_Days_Column37_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Days_Column37_IMP_VisibleEx)
				{
					_ridesBook_Days_Column37_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Days_Column37_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Days column 38, the highest Days column number in this list.
		/// </summary>
		public virtual bool RidesBook_Days_Column38_SI_VisibleEx
		{
			get { return _ridesBook_Days_Column38_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Days_Column38_SI_VisibleEx)
				{
					_ridesBook_Days_Column38_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Days_Column38_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Days column 38 and the last of the Days flags. The Months flags that follow
		/// use the same pattern with their own fields and names.
		/// </summary>
		public virtual bool RidesBook_Days_Column38_IMP_VisibleEx
		{
			get { return _ridesBook_Days_Column38_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Days_Column38_IMP_VisibleEx)
				{
					_ridesBook_Days_Column38_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Days_Column38_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Months column 2, the lowest Months column number here. Months and Days flags
		/// with the same number are separate properties with separate fields, so changing one never
		/// affects the other.
		/// </summary>
		public virtual bool RidesBook_Months_Column2_SI_VisibleEx
		{
			get { return _ridesBook_Months_Column2_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column2_SI_VisibleEx)
				{
					_ridesBook_Months_Column2_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column2_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Months column 2. The notified name includes "Months", which keeps it
		/// distinct from any Days flag with the same number.
		/// </summary>
		public virtual bool RidesBook_Months_Column2_IMP_VisibleEx
		{
			get { return _ridesBook_Months_Column2_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column2_IMP_VisibleEx)
				{
					_ridesBook_Months_Column2_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column2_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Months column 4, which follows column 2 directly in this list.
		/// </summary>
		public virtual bool RidesBook_Months_Column4_SI_VisibleEx
		{
			get { return _ridesBook_Months_Column4_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column4_SI_VisibleEx)
				{
					_ridesBook_Months_Column4_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column4_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Months column 4, stored in _ridesBook_Months_Column4_IMP_VisibleEx.
		/// </summary>
		public virtual bool RidesBook_Months_Column4_IMP_VisibleEx
		{
			get { return _ridesBook_Months_Column4_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column4_IMP_VisibleEx)
				{
					_ridesBook_Months_Column4_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column4_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Months column 6. After 4, the Months numbers here run 6, 8, 9, 10 and then
		/// 12.
		/// </summary>
		public virtual bool RidesBook_Months_Column6_SI_VisibleEx
		{
			get { return _ridesBook_Months_Column6_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column6_SI_VisibleEx)
				{
					_ridesBook_Months_Column6_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column6_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Months column 6. Reading it returns the last value stored.
		/// </summary>
		public virtual bool RidesBook_Months_Column6_IMP_VisibleEx
		{
			get { return _ridesBook_Months_Column6_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column6_IMP_VisibleEx)
				{
					_ridesBook_Months_Column6_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column6_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Months column 8, changed only by the class itself.
		/// </summary>
		public virtual bool RidesBook_Months_Column8_SI_VisibleEx
		{
			get { return _ridesBook_Months_Column8_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column8_SI_VisibleEx)
				{
					_ridesBook_Months_Column8_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column8_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Months column 8, the partner of the SI flag above.
		/// </summary>
		public virtual bool RidesBook_Months_Column8_IMP_VisibleEx
		{
			get { return _ridesBook_Months_Column8_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column8_IMP_VisibleEx)
				{
					_ridesBook_Months_Column8_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column8_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Months column 9. From 8 to 10 the numbers in this list are consecutive.
		/// </summary>
		public virtual bool RidesBook_Months_Column9_SI_VisibleEx
		{
			get { return _ridesBook_Months_Column9_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column9_SI_VisibleEx)
				{
					_ridesBook_Months_Column9_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column9_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Months column 9, with the same equality guard before the store.
		/// </summary>
		public virtual bool RidesBook_Months_Column9_IMP_VisibleEx
		{
			get { return _ridesBook_Months_Column9_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column9_IMP_VisibleEx)
				{
					_ridesBook_Months_Column9_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column9_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Months column 10. The next Months number in this list is 12.
		/// </summary>
		public virtual bool RidesBook_Months_Column10_SI_VisibleEx
		{
			get { return _ridesBook_Months_Column10_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column10_SI_VisibleEx)
				{
					_ridesBook_Months_Column10_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column10_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Months column 10.
		/// </summary>
		public virtual bool RidesBook_Months_Column10_IMP_VisibleEx
		{
			get { return _ridesBook_Months_Column10_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column10_IMP_VisibleEx)
				{
					_ridesBook_Months_Column10_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column10_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Months column 12. It starts an unbroken run of Months numbers that goes up
		/// to 28.
		/// </summary>
		public virtual bool RidesBook_Months_Column12_SI_VisibleEx
		{
			get { return _ridesBook_Months_Column12_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column12_SI_VisibleEx)
				{
					_ridesBook_Months_Column12_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column12_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Months column 12, notified under its exact property name.
		/// </summary>
		public virtual bool RidesBook_Months_Column12_IMP_VisibleEx
		{
			get { return _ridesBook_Months_Column12_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column12_IMP_VisibleEx)
				{
					_ridesBook_Months_Column12_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column12_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Months column 13, part of the consecutive run from 12 to 28.
		/// </summary>
		public virtual bool RidesBook_Months_Column13_SI_VisibleEx
		{
			get { return _ridesBook_Months_Column13_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column13_SI_VisibleEx)
				{
					_ridesBook_Months_Column13_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column13_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Months column 13.
		/// </summary>
		public virtual bool RidesBook_Months_Column13_IMP_VisibleEx
		{
			get { return _ridesBook_Months_Column13_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column13_IMP_VisibleEx)
				{
					_ridesBook_Months_Column13_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column13_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Months column 14. It has a private setter, so views can read it but cannot
		/// write it.
		/// </summary>
		public virtual bool RidesBook_Months_Column14_SI_VisibleEx
		{
			get { return _ridesBook_Months_Column14_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column14_SI_VisibleEx)
				{
					_ridesBook_Months_Column14_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column14_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Months column 14.
		/// </summary>
		public virtual bool RidesBook_Months_Column14_IMP_VisibleEx
		{
			get { return _ridesBook_Months_Column14_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column14_IMP_VisibleEx)
				{
					_ridesBook_Months_Column14_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column14_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Months column 15, which raises a notification only on a real change.
		/// </summary>
		public virtual bool RidesBook_Months_Column15_SI_VisibleEx
		{
			get { return _ridesBook_Months_Column15_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column15_SI_VisibleEx)
				{
					_ridesBook_Months_Column15_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column15_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Months column 15.
		/// </summary>
		public virtual bool RidesBook_Months_Column15_IMP_VisibleEx
		{
			get { return _ridesBook_Months_Column15_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column15_IMP_VisibleEx)
				{
					_ridesBook_Months_Column15_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column15_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Months column 16.
		/// </summary>
		public virtual bool RidesBook_Months_Column16_SI_VisibleEx
		{
			get { return _ridesBook_Months_Column16_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column16_SI_VisibleEx)
				{
					_ridesBook_Months_Column16_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column16_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Months column 16, paired with the SI flag above.
		/// </summary>
		public virtual bool RidesBook_Months_Column16_IMP_VisibleEx
		{
			get { return _ridesBook_Months_Column16_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column16_IMP_VisibleEx)
				{
					_ridesBook_Months_Column16_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column16_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Months column 17. Its backing field is read and written only through this
		/// property's accessors in this code.
		/// </summary>
		public virtual bool RidesBook_Months_Column17_SI_VisibleEx
		{
			get { return _ridesBook_Months_Column17_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column17_SI_VisibleEx)
				{
					_ridesBook_Months_Column17_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column17_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Months column 17.
		/// </summary>
		public virtual bool RidesBook_Months_Column17_IMP_VisibleEx
		{
			get { return _ridesBook_Months_Column17_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column17_IMP_VisibleEx)
				{
					_ridesBook_Months_Column17_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column17_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Months column 18.
		/// </summary>
		public virtual bool RidesBook_Months_Column18_SI_VisibleEx
		{
			get { return _ridesBook_Months_Column18_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column18_SI_VisibleEx)
				{
					_ridesBook_Months_Column18_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column18_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Months column 18. Setting it to the value it already holds is a no-op.
		/// </summary>
		public virtual bool RidesBook_Months_Column18_IMP_VisibleEx
		{
			get { return _ridesBook_Months_Column18_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column18_IMP_VisibleEx)
				{
					_ridesBook_Months_Column18_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column18_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Months column 19.
		/// </summary>
		public virtual bool RidesBook_Months_Column19_SI_VisibleEx
		{
			get { return _ridesBook_Months_Column19_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column19_SI_VisibleEx)
				{
					_ridesBook_Months_Column19_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column19_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Months column 19.
		/// </summary>
		public virtual bool RidesBook_Months_Column19_IMP_VisibleEx
		{
			get { return _ridesBook_Months_Column19_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column19_IMP_VisibleEx)
				{
					_ridesBook_Months_Column19_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column19_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Months column 20, with the same guarded store followed by notification.
		/// </summary>
		public virtual bool RidesBook_Months_Column20_SI_VisibleEx
		{
			get { return _ridesBook_Months_Column20_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column20_SI_VisibleEx)
				{
					_ridesBook_Months_Column20_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column20_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Months column 20.
		/// </summary>
		public virtual bool RidesBook_Months_Column20_IMP_VisibleEx
		{
			get { return _ridesBook_Months_Column20_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column20_IMP_VisibleEx)
				{
					_ridesBook_Months_Column20_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column20_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Months column 21.
		/// </summary>
		public virtual bool RidesBook_Months_Column21_SI_VisibleEx
		{
			get { return _ridesBook_Months_Column21_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column21_SI_VisibleEx)
				{
					_ridesBook_Months_Column21_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column21_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Months column 21, stored independently of its SI partner.
		/// </summary>
		public virtual bool RidesBook_Months_Column21_IMP_VisibleEx
		{
			get { return _ridesBook_Months_Column21_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column21_IMP_VisibleEx)
				{
					_ridesBook_Months_Column21_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column21_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Months column 22.
		/// </summary>
		public virtual bool RidesBook_Months_Column22_SI_VisibleEx
		{
			get { return _ridesBook_Months_Column22_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column22_SI_VisibleEx)
				{
					_ridesBook_Months_Column22_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column22_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Months column 22.
		/// </summary>
		public virtual bool RidesBook_Months_Column22_IMP_VisibleEx
		{
			get { return _ridesBook_Months_Column22_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column22_IMP_VisibleEx)
				{
					_ridesBook_Months_Column22_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column22_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Months column 23.
		/// </summary>
		public virtual bool RidesBook_Months_Column23_SI_VisibleEx
		{
			get { return _ridesBook_Months_Column23_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column23_SI_VisibleEx)
				{
					_ridesBook_Months_Column23_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column23_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Months column 23. The literal passed to CallPropertyChanged must stay equal
		/// to this property's name.
		/// </summary>
		public virtual bool RidesBook_Months_Column23_IMP_VisibleEx
		{
			get { return _ridesBook_Months_Column23_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column23_IMP_VisibleEx)
				{
					_ridesBook_Months_Column23_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column23_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Months column 24.
		/// </summary>
		public virtual bool RidesBook_Months_Column24_SI_VisibleEx
		{
			get { return _ridesBook_Months_Column24_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column24_SI_VisibleEx)
				{
					_ridesBook_Months_Column24_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column24_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Months column 24.
		/// </summary>
		public virtual bool RidesBook_Months_Column24_IMP_VisibleEx
		{
			get { return _ridesBook_Months_Column24_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column24_IMP_VisibleEx)
				{
					_ridesBook_Months_Column24_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column24_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Months column 25.
		/// </summary>
		public virtual bool RidesBook_Months_Column25_SI_VisibleEx
		{
			get { return _ridesBook_Months_Column25_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column25_SI_VisibleEx)
				{
					_ridesBook_Months_Column25_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column25_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Months column 25, changed only from inside the class.
		/// </summary>
		public virtual bool RidesBook_Months_Column25_IMP_VisibleEx
		{
			get { return _ridesBook_Months_Column25_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column25_IMP_VisibleEx)
				{
					_ridesBook_Months_Column25_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column25_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Months column 26.
		/// </summary>
		public virtual bool RidesBook_Months_Column26_SI_VisibleEx
		{
			get { return _ridesBook_Months_Column26_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column26_SI_VisibleEx)
				{
					_ridesBook_Months_Column26_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column26_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Months column 26.
		/// </summary>
		public virtual bool RidesBook_Months_Column26_IMP_VisibleEx
		{
			get { return _ridesBook_Months_Column26_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column26_IMP_VisibleEx)
				{
					_ridesBook_Months_Column26_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column26_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Months column 27.
		/// </summary>
		public virtual bool RidesBook_Months_Column27_SI_VisibleEx
		{
			get { return _ridesBook_Months_Column27_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column27_SI_VisibleEx)
				{
					_ridesBook_Months_Column27_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column27_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Months column 27.
		/// </summary>
		public virtual bool RidesBook_Months_Column27_IMP_VisibleEx
		{
			get { return _ridesBook_Months_Column27_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column27_IMP_VisibleEx)
				{
					_ridesBook_Months_Column27_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column27_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Months column 28, which ends the consecutive Months run that started at 12.
		/// The next Months number in this list is 31.
		/// </summary>
		public virtual bool RidesBook_Months_Column28_SI_VisibleEx
		{
			get { return _ridesBook_Months_Column28_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column28_SI_VisibleEx)
				{
					_ridesBook_Months_Column28_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column28_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Months column 28, the last member of that consecutive run.
		/// </summary>
		public virtual bool RidesBook_Months_Column28_IMP_VisibleEx
		{
			get { return _ridesBook_Months_Column28_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column28_IMP_VisibleEx)
				{
					_ridesBook_Months_Column28_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column28_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Months column 31, which follows 28 directly in this list of Months flags.
		/// </summary>
		public virtual bool RidesBook_Months_Column31_SI_VisibleEx
		{
			get { return _ridesBook_Months_Column31_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column31_SI_VisibleEx)
				{
					_ridesBook_Months_Column31_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column31_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Months column 31, paired with the SI flag above.
		/// </summary>
		public virtual bool RidesBook_Months_Column31_IMP_VisibleEx
		{
			get { return _ridesBook_Months_Column31_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column31_IMP_VisibleEx)
				{
					_ridesBook_Months_Column31_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column31_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Months column 32. From here to 34 the numbers are consecutive again.
		/// </summary>
		public virtual bool RidesBook_Months_Column32_SI_VisibleEx
		{
			get { return _ridesBook_Months_Column32_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column32_SI_VisibleEx)
				{
					_ridesBook_Months_Column32_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column32_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Months column 32.
		/// </summary>
		public virtual bool RidesBook_Months_Column32_IMP_VisibleEx
		{
			get { return _ridesBook_Months_Column32_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column32_IMP_VisibleEx)
				{
					_ridesBook_Months_Column32_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column32_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Months column 33.
		/// </summary>
		public virtual bool RidesBook_Months_Column33_SI_VisibleEx
		{
			get { return _ridesBook_Months_Column33_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column33_SI_VisibleEx)
				{
					_ridesBook_Months_Column33_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column33_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Months column 33. It notifies only when its stored value actually flips.
		/// </summary>
		public virtual bool RidesBook_Months_Column33_IMP_VisibleEx
		{
			get { return _ridesBook_Months_Column33_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column33_IMP_VisibleEx)
				{
					_ridesBook_Months_Column33_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column33_IMP_VisibleEx");
				}
			}
		}


		/// <summary>
		/// SI flag for Months column 34, the highest Months column number in this list.
		/// </summary>
		public virtual bool RidesBook_Months_Column34_SI_VisibleEx
		{
			get { return _ridesBook_Months_Column34_SI_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column34_SI_VisibleEx)
				{
					_ridesBook_Months_Column34_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Months_Column34_SI_VisibleEx");
				}
			}
		}


		/// <summary>
		/// IMP flag for Months column 34 and the last flag in the region. Like every flag here, it
		/// stores before notifying and skips both steps when the value is unchanged.
		/// </summary>
		public virtual bool RidesBook_Months_Column34_IMP_VisibleEx
		{
			get { return _ridesBook_Months_Column34_IMP_VisibleEx; }
			private set
			{
				if (value != _ridesBook_Months_Column34_IMP_VisibleEx)
				{
					_ridesBook_Months_Column34_IMP_VisibleEx = value;
					// This is the final notification in the list. As with all the others, its
					// string must track any rename of the property.
					CallPropertyChanged("RidesBook_Months_Column34_IMP_VisibleEx");
				}
			}
		}


        #endregion

    }
}
