/*
 * Keeps the show-or-hide flags for two groups of grid columns, the Rides group and the Days group,
 * as boolean properties that a bound view reads and that only code inside RidesBookViewModel may
 * change through private setters. Every property follows the same path: the getter hands back its
 * backing field, and the setter compares the new value with that field, returns early when they
 * are equal, and otherwise stores the value and then calls CallPropertyChanged with the property's
 * own name so the binding refreshes. Most columns come as an SI flag and an IMP flag that are
 * stored and announced independently, while some Rides columns have one flag for both. No flag
 * reads or writes another, so the members share no state beyond their own fields. The only order
 * that matters is inside each setter: store first, notify second.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using System.Windows.Threading;

using Autofac;
using Autofac.Builder;
using Autofac.Core;
using Autofac.Core.Activators;
using Autofac.Core.Registration;

using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.View;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.Silverlight;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
	{
	public partial class RidesBookViewModel
		{
		// Properties:... 
		public virtual bool RidesBook_Rides_Column22_IMP_VisibleEx
			{
			// The getter returns the stored flag and does no work, so bindings can read it as
			// often as they like.
			get
				{
				// No default is applied here: until a setter first runs, the getter returns the
				// value the field started with, and after that it returns the value the setter
				// below last stored.
				return _ridesBook_Rides_Column22_IMP_VisibleEx;
				}

			// The setter is private, so only this class can switch a column; the bound view can
			// read the flag but cannot set it.
			private set 
				{
				// Setting the value the flag already holds returns here without raising
				// PropertyChanged, so the view is told only about real changes.
				if( value == _ridesBook_Rides_Column22_IMP_VisibleEx )
					return;

				// This assignment is the only place the column 22 IMP value changes. The view
				// learns of it only through the notification that follows, so skipping that call
				// would leave the grid showing the old state.
				_ridesBook_Rides_Column22_IMP_VisibleEx = value;
				// The string must match the property name exactly, or a view bound to this
				// property never sees the change; renaming the property means changing this
				// literal too.
				CallPropertyChanged( "RidesBook_Rides_Column22_IMP_VisibleEx" );
				}
			}

		/// <summary>
		/// Columns 23 to 29 each have one flag for SI and one for IMP, so the same column can be
		/// shown in one unit system and hidden in the other.
		/// </summary>
		public virtual bool RidesBook_Rides_Column23_SI_VisibleEx
			{
			// The SI and IMP flags of column 23 have separate fields and properties, so a view
			// bound to this one refreshes only when the SI value changes, never when the IMP value
			// does.
			get
				{
				return _ridesBook_Rides_Column23_SI_VisibleEx;
				}

			// Any part of the partial class RidesBookViewModel can call this setter, but a derived
			// class or the bound view cannot, so a two-way binding on this property has no setter
			// it may use.
			private set 
				{
				// If true is set twice in a row, only the first call changes the field and raises
				// a notification.
				if( value == _ridesBook_Rides_Column23_SI_VisibleEx )
					return;

				// The field is written before the notification goes out, so a handler that reads
				// the property back gets the new value.
				_ridesBook_Rides_Column23_SI_VisibleEx = value;
				// The name is a plain string that the compiler does not check. A setter copied
				// from here for column 24 that kept this literal would refresh the column 23
				// binding and leave the column 24 one stale.
				CallPropertyChanged( "RidesBook_Rides_Column23_SI_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Rides_Column23_IMP_VisibleEx
			{
			get
				{
				return _ridesBook_Rides_Column23_IMP_VisibleEx;
				}

			private set 
				{
				// Because an equal value returns here, a PropertyChanged handler that sets this
				// flag again to the value just stored stops at this check instead of raising a
				// second notification, so such a handler cannot loop back into itself.
				if( value == _ridesBook_Rides_Column23_IMP_VisibleEx )
					return;

				_ridesBook_Rides_Column23_IMP_VisibleEx = value;
				// Nothing here touches the SI flag of column 23, so SI and IMP are not kept
				// opposite: both may be true, both false, or one of each, and any rule linking
				// them has to be kept by whoever calls the setters.
				CallPropertyChanged( "RidesBook_Rides_Column23_IMP_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Rides_Column24_SI_VisibleEx
			{
			get
				{
				return _ridesBook_Rides_Column24_SI_VisibleEx;
				}

			private set 
				{
				// Example: with the field false, setting true stores it and notifies once, setting
				// true again stops at this check, and setting false stores it and notifies again,
				// so three calls yield two notifications.
				if( value == _ridesBook_Rides_Column24_SI_VisibleEx )
					return;

				_ridesBook_Rides_Column24_SI_VisibleEx = value;
				// Each flag raises its own notification. A caller that turns off the seven SI
				// flags of columns 23 to 29 and turns on their seven IMP flags raises fourteen,
				// one for each flag that actually changes, and flags already at the target add
				// none.
				CallPropertyChanged( "RidesBook_Rides_Column24_SI_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Rides_Column24_IMP_VisibleEx
			{
			get
				{
				// Bool is a value type, so there is no null case for the getter or for the
				// comparison in the setter; the property is always exactly true or false.
				return _ridesBook_Rides_Column24_IMP_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Rides_Column24_IMP_VisibleEx )
					return;

				_ridesBook_Rides_Column24_IMP_VisibleEx = value;
				// The notification carries the property name, not the field name, so a binding
				// path in the view must name RidesBook_Rides_Column24_IMP_VisibleEx for this call
				// to reach it.
				CallPropertyChanged( "RidesBook_Rides_Column24_IMP_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Rides_Column25_SI_VisibleEx
			{
			get
				{
				return _ridesBook_Rides_Column25_SI_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Rides_Column25_SI_VisibleEx )
					return;

				_ridesBook_Rides_Column25_SI_VisibleEx = value;
				// Storing and notifying happen in this order on every change. When a caller sets
				// several flags one after another, a listener that reacts here by reading other
				// flags sees column 25 SI already updated but any flag set later still unchanged.
				CallPropertyChanged( "RidesBook_Rides_Column25_SI_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Rides_Column25_IMP_VisibleEx
			{
			get
				{
				return _ridesBook_Rides_Column25_IMP_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Rides_Column25_IMP_VisibleEx )
					return;

				_ridesBook_Rides_Column25_IMP_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Rides_Column25_IMP_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Rides_Column26_SI_VisibleEx
			{
			get
				{
				return _ridesBook_Rides_Column26_SI_VisibleEx;
				}

			private set 
				{
				// Setting false on a flag that already holds false returns at once, so a caller
				// can hide columns on every refresh without raising notifications for flags that
				// did not change.
				if( value == _ridesBook_Rides_Column26_SI_VisibleEx )
					return;

				_ridesBook_Rides_Column26_SI_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Rides_Column26_SI_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Rides_Column26_IMP_VisibleEx
			{
			get
				{
				return _ridesBook_Rides_Column26_IMP_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Rides_Column26_IMP_VisibleEx )
					return;

				_ridesBook_Rides_Column26_IMP_VisibleEx = value;
				// When the IMP flag of column 26 changes from true to false, the view receives one
				// notification for this name and nothing for the SI flag of column 26 or for any
				// other column.
				CallPropertyChanged( "RidesBook_Rides_Column26_IMP_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Rides_Column27_SI_VisibleEx
			{
			get
				{
				return _ridesBook_Rides_Column27_SI_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Rides_Column27_SI_VisibleEx )
					return;

				_ridesBook_Rides_Column27_SI_VisibleEx = value;
				// Each setter touches one field and one notification name, so a further column
				// needs its own property, field and literal rather than a change to the existing
				// ones.
				CallPropertyChanged( "RidesBook_Rides_Column27_SI_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Rides_Column27_IMP_VisibleEx
			{
			get
				{
				return _ridesBook_Rides_Column27_IMP_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Rides_Column27_IMP_VisibleEx )
					return;

				_ridesBook_Rides_Column27_IMP_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Rides_Column27_IMP_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Rides_Column28_SI_VisibleEx
			{
			get
				{
				return _ridesBook_Rides_Column28_SI_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Rides_Column28_SI_VisibleEx )
					return;

				_ridesBook_Rides_Column28_SI_VisibleEx = value;
				// As with the other split columns, the SI value of column 28 is written and
				// announced without regard to which unit system is current; nothing in this setter
				// reads any other state.
				CallPropertyChanged( "RidesBook_Rides_Column28_SI_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Rides_Column28_IMP_VisibleEx
			{
			get
				{
				return _ridesBook_Rides_Column28_IMP_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Rides_Column28_IMP_VisibleEx )
					return;

				_ridesBook_Rides_Column28_IMP_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Rides_Column28_IMP_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Rides_Column29_SI_VisibleEx
			{
			get
				{
				return _ridesBook_Rides_Column29_SI_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Rides_Column29_SI_VisibleEx )
					return;

				_ridesBook_Rides_Column29_SI_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Rides_Column29_SI_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Rides_Column29_IMP_VisibleEx
			{
			get
				{
				return _ridesBook_Rides_Column29_IMP_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Rides_Column29_IMP_VisibleEx )
					return;

				_ridesBook_Rides_Column29_IMP_VisibleEx = value;
				// After this call only the column 29 IMP binding is refreshed. No single call here
				// refreshes every flag at once, since each setter names only its own property.
				CallPropertyChanged( "RidesBook_Rides_Column29_IMP_VisibleEx" );
				}
			}

		/// <summary>
		/// Column 30 has a single flag with no SI or IMP split, so it is shown or hidden the same
		/// way in both unit systems.
		/// </summary>
		public virtual bool RidesBook_Rides_Column30VisibleEx
			{
			get
				{
				// One flag serves column 30 in both unit systems, so code that switches units by
				// setting SI and IMP flags leaves this column as it was unless it also sets this
				// property.
				return _ridesBook_Rides_Column30VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Rides_Column30VisibleEx )
					return;

				_ridesBook_Rides_Column30VisibleEx = value;
				// Hiding column 30 takes one call here, while a split column such as 29 needs two
				// calls, one for its SI flag and one for its IMP flag, to hide it in both systems.
				CallPropertyChanged( "RidesBook_Rides_Column30VisibleEx" );
				}
			}

		/// <summary>
		/// Column 31 also has one flag shared by both unit systems.
		/// </summary>
		public virtual bool RidesBook_Rides_Column31VisibleEx
			{
			get
				{
				return _ridesBook_Rides_Column31VisibleEx;
				}

			private set 
				{
				// The check works the same way for this shared flag: a repeated value, true after
				// true or false after false, raises nothing even if the unit system has changed in
				// between.
				if( value == _ridesBook_Rides_Column31VisibleEx )
					return;

				_ridesBook_Rides_Column31VisibleEx = value;
				CallPropertyChanged( "RidesBook_Rides_Column31VisibleEx" );
				}
			}

		public virtual bool RidesBook_Rides_Column32_SI_VisibleEx
			{
			get
				{
				// Column 32 goes back to the split pattern, between the shared flags of columns 30
				// and 31 and those of columns 33 to 37, so its SI and IMP values must be set
				// separately.
				return _ridesBook_Rides_Column32_SI_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Rides_Column32_SI_VisibleEx )
					return;

				_ridesBook_Rides_Column32_SI_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Rides_Column32_SI_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Rides_Column32_IMP_VisibleEx
			{
			get
				{
				return _ridesBook_Rides_Column32_IMP_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Rides_Column32_IMP_VisibleEx )
					return;

				_ridesBook_Rides_Column32_IMP_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Rides_Column32_IMP_VisibleEx" );
				}
			}

		/// <summary>
		/// Columns 33 to 37 each have one flag used for both unit systems, like columns 30 and 31.
		/// </summary>
		public virtual bool RidesBook_Rides_Column33VisibleEx
			{
			get
				{
				return _ridesBook_Rides_Column33VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Rides_Column33VisibleEx )
					return;

				_ridesBook_Rides_Column33VisibleEx = value;
				// Each of columns 33 to 37 needs only one call to change. Nothing here links them,
				// so hiding column 33 leaves columns 34 to 37 as they were.
				CallPropertyChanged( "RidesBook_Rides_Column33VisibleEx" );
				}
			}

		public virtual bool RidesBook_Rides_Column34VisibleEx
			{
			get
				{
				return _ridesBook_Rides_Column34VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Rides_Column34VisibleEx )
					return;

				_ridesBook_Rides_Column34VisibleEx = value;
				CallPropertyChanged( "RidesBook_Rides_Column34VisibleEx" );
				}
			}

		public virtual bool RidesBook_Rides_Column35VisibleEx
			{
			get
				{
				return _ridesBook_Rides_Column35VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Rides_Column35VisibleEx )
					return;

				_ridesBook_Rides_Column35VisibleEx = value;
				CallPropertyChanged( "RidesBook_Rides_Column35VisibleEx" );
				}
			}

		public virtual bool RidesBook_Rides_Column36VisibleEx
			{
			get
				{
				return _ridesBook_Rides_Column36VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Rides_Column36VisibleEx )
					return;

				_ridesBook_Rides_Column36VisibleEx = value;
				CallPropertyChanged( "RidesBook_Rides_Column36VisibleEx" );
				}
			}

		public virtual bool RidesBook_Rides_Column37VisibleEx
			{
			get
				{
				return _ridesBook_Rides_Column37VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Rides_Column37VisibleEx )
					return;

				_ridesBook_Rides_Column37VisibleEx = value;
				CallPropertyChanged( "RidesBook_Rides_Column37VisibleEx" );
				}
			}

		/// <summary>
		/// From column 38 to column 41, each column again has a separate SI flag and IMP flag.
		/// </summary>
		public virtual bool RidesBook_Rides_Column38_SI_VisibleEx
			{
			get
				{
				return _ridesBook_Rides_Column38_SI_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Rides_Column38_SI_VisibleEx )
					return;

				_ridesBook_Rides_Column38_SI_VisibleEx = value;
				// From column 38 the split pattern resumes, so a caller that handles columns 30,
				// 31 and 33 to 37 with one flag each must switch back to setting two flags per
				// column here.
				CallPropertyChanged( "RidesBook_Rides_Column38_SI_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Rides_Column38_IMP_VisibleEx
			{
			get
				{
				return _ridesBook_Rides_Column38_IMP_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Rides_Column38_IMP_VisibleEx )
					return;

				_ridesBook_Rides_Column38_IMP_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Rides_Column38_IMP_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Rides_Column39_SI_VisibleEx
			{
			get
				{
				return _ridesBook_Rides_Column39_SI_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Rides_Column39_SI_VisibleEx )
					return;

				_ridesBook_Rides_Column39_SI_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Rides_Column39_SI_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Rides_Column39_IMP_VisibleEx
			{
			get
				{
				return _ridesBook_Rides_Column39_IMP_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Rides_Column39_IMP_VisibleEx )
					return;

				_ridesBook_Rides_Column39_IMP_VisibleEx = value;
				// A changed value reaches the view only through this call. Setting the field
				// directly from elsewhere in the class, instead of going through this property,
				// would change the value with no notification.
				CallPropertyChanged( "RidesBook_Rides_Column39_IMP_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Rides_Column40_SI_VisibleEx
			{
			get
				{
				return _ridesBook_Rides_Column40_SI_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Rides_Column40_SI_VisibleEx )
					return;

				_ridesBook_Rides_Column40_SI_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Rides_Column40_SI_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Rides_Column40_IMP_VisibleEx
			{
			get
				{
				return _ridesBook_Rides_Column40_IMP_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Rides_Column40_IMP_VisibleEx )
					return;

				_ridesBook_Rides_Column40_IMP_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Rides_Column40_IMP_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Rides_Column41_SI_VisibleEx
			{
			get
				{
				return _ridesBook_Rides_Column41_SI_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Rides_Column41_SI_VisibleEx )
					return;

				_ridesBook_Rides_Column41_SI_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Rides_Column41_SI_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Rides_Column41_IMP_VisibleEx
			{
			get
				{
				return _ridesBook_Rides_Column41_IMP_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Rides_Column41_IMP_VisibleEx )
					return;

				_ridesBook_Rides_Column41_IMP_VisibleEx = value;
				// Counting back to the top, the Rides group holds 32 flags: SI and IMP pairs for
				// columns 23 to 29, 32 and 38 to 41, single flags for columns 30, 31 and 33 to 37,
				// and one IMP flag for column 22.
				CallPropertyChanged( "RidesBook_Rides_Column41_IMP_VisibleEx" );
				}
			}


		/// <summary>
		/// The daily-summary grid has its own set of flags, separate from the trips grid; a column
		/// number here does not refer to the same column in the trips grid.
		/// </summary>
		public virtual bool RidesBook_Days_Column5_SI_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column5_SI_VisibleEx;
				}

			private set 
				{
				// As in the trips grid, assigning the current value raises no notification.
				if( value == _ridesBook_Days_Column5_SI_VisibleEx )
					return;

				_ridesBook_Days_Column5_SI_VisibleEx = value;
				// The literal names this property and must be kept in step with it.
				CallPropertyChanged( "RidesBook_Days_Column5_SI_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column5_IMP_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column5_IMP_VisibleEx;
				}

			private set 
				{
				// Like its SI partner, this flag changes only through this private setter, so only
				// the class itself can set the IMP state of Days column 5.
				if( value == _ridesBook_Days_Column5_IMP_VisibleEx )
					return;

				_ridesBook_Days_Column5_IMP_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Days_Column5_IMP_VisibleEx" );
				}
			}

		/// <summary>
		/// The daily-summary grid has flags here for columns 5, 7, 9 and 11 to 27; column numbers
		/// between those have no flag in this part of the class.
		/// </summary>
		public virtual bool RidesBook_Days_Column7_SI_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column7_SI_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column7_SI_VisibleEx )
					return;

				_ridesBook_Days_Column7_SI_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Days_Column7_SI_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column7_IMP_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column7_IMP_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column7_IMP_VisibleEx )
					return;

				_ridesBook_Days_Column7_IMP_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Days_Column7_IMP_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column9_SI_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column9_SI_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column9_SI_VisibleEx )
					return;

				_ridesBook_Days_Column9_SI_VisibleEx = value;
				// A binding whose path names this property refreshes after this call. One that
				// names RidesBook_Days_Column9_IMP_VisibleEx does not, even though both describe
				// column 9.
				CallPropertyChanged( "RidesBook_Days_Column9_SI_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column9_IMP_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column9_IMP_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column9_IMP_VisibleEx )
					return;

				_ridesBook_Days_Column9_IMP_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Days_Column9_IMP_VisibleEx" );
				}
			}

		/// <summary>
		/// From here to column 27, each daily-summary column has a separate SI flag and IMP flag.
		/// </summary>
		public virtual bool RidesBook_Days_Column11_SI_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column11_SI_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column11_SI_VisibleEx )
					return;

				_ridesBook_Days_Column11_SI_VisibleEx = value;
				// Example: with SI true and IMP false for Days column 11, showing IMP instead
				// takes two calls, SI set to false and IMP set to true. This raises two
				// notifications, and this one comes first if SI is set first.
				CallPropertyChanged( "RidesBook_Days_Column11_SI_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column11_IMP_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column11_IMP_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column11_IMP_VisibleEx )
					return;

				_ridesBook_Days_Column11_IMP_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Days_Column11_IMP_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column12_SI_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column12_SI_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column12_SI_VisibleEx )
					return;

				_ridesBook_Days_Column12_SI_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Days_Column12_SI_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column12_IMP_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column12_IMP_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column12_IMP_VisibleEx )
					return;

				_ridesBook_Days_Column12_IMP_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Days_Column12_IMP_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column13_SI_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column13_SI_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column13_SI_VisibleEx )
					return;

				_ridesBook_Days_Column13_SI_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Days_Column13_SI_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column13_IMP_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column13_IMP_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column13_IMP_VisibleEx )
					return;

				_ridesBook_Days_Column13_IMP_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Days_Column13_IMP_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column14_SI_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column14_SI_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column14_SI_VisibleEx )
					return;

				_ridesBook_Days_Column14_SI_VisibleEx = value;
				// A caller that sets every Days flag in one pass raises notifications only for the
				// flags whose stored value differs from the one passed in; the rest return at the
				// check.
				CallPropertyChanged( "RidesBook_Days_Column14_SI_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column14_IMP_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column14_IMP_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column14_IMP_VisibleEx )
					return;

				_ridesBook_Days_Column14_IMP_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Days_Column14_IMP_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column15_SI_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column15_SI_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column15_SI_VisibleEx )
					return;

				_ridesBook_Days_Column15_SI_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Days_Column15_SI_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column15_IMP_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column15_IMP_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column15_IMP_VisibleEx )
					return;

				_ridesBook_Days_Column15_IMP_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Days_Column15_IMP_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column16_SI_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column16_SI_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column16_SI_VisibleEx )
					return;

				_ridesBook_Days_Column16_SI_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Days_Column16_SI_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column16_IMP_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column16_IMP_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column16_IMP_VisibleEx )
					return;

				_ridesBook_Days_Column16_IMP_VisibleEx = value;
				// The value is not validated: any bool is accepted, and the setter does not check
				// whether a matching column exists in the view.
				CallPropertyChanged( "RidesBook_Days_Column16_IMP_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column17_SI_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column17_SI_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column17_SI_VisibleEx )
					return;

				_ridesBook_Days_Column17_SI_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Days_Column17_SI_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column17_IMP_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column17_IMP_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column17_IMP_VisibleEx )
					return;

				_ridesBook_Days_Column17_IMP_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Days_Column17_IMP_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column18_SI_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column18_SI_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column18_SI_VisibleEx )
					return;

				_ridesBook_Days_Column18_SI_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Days_Column18_SI_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column18_IMP_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column18_IMP_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column18_IMP_VisibleEx )
					return;

				_ridesBook_Days_Column18_IMP_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Days_Column18_IMP_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column19_SI_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column19_SI_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column19_SI_VisibleEx )
					return;

				_ridesBook_Days_Column19_SI_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Days_Column19_SI_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column19_IMP_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column19_IMP_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column19_IMP_VisibleEx )
					return;

				_ridesBook_Days_Column19_IMP_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Days_Column19_IMP_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column20_SI_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column20_SI_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column20_SI_VisibleEx )
					return;

				_ridesBook_Days_Column20_SI_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Days_Column20_SI_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column20_IMP_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column20_IMP_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column20_IMP_VisibleEx )
					return;

				_ridesBook_Days_Column20_IMP_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Days_Column20_IMP_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column21_SI_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column21_SI_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column21_SI_VisibleEx )
					return;

				_ridesBook_Days_Column21_SI_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Days_Column21_SI_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column21_IMP_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column21_IMP_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column21_IMP_VisibleEx )
					return;

				_ridesBook_Days_Column21_IMP_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Days_Column21_IMP_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column22_SI_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column22_SI_VisibleEx;
				}

			private set 
				{
				// Column 22 has flags in both groups, with different names and fields, so setting
				// this Days flag leaves the Rides column 22 IMP flag and its binding untouched.
				if( value == _ridesBook_Days_Column22_SI_VisibleEx )
					return;

				_ridesBook_Days_Column22_SI_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Days_Column22_SI_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column22_IMP_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column22_IMP_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column22_IMP_VisibleEx )
					return;

				_ridesBook_Days_Column22_IMP_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Days_Column22_IMP_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column23_SI_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column23_SI_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column23_SI_VisibleEx )
					return;

				_ridesBook_Days_Column23_SI_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Days_Column23_SI_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column23_IMP_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column23_IMP_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column23_IMP_VisibleEx )
					return;

				_ridesBook_Days_Column23_IMP_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Days_Column23_IMP_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column24_SI_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column24_SI_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column24_SI_VisibleEx )
					return;

				_ridesBook_Days_Column24_SI_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Days_Column24_SI_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column24_IMP_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column24_IMP_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column24_IMP_VisibleEx )
					return;

				_ridesBook_Days_Column24_IMP_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Days_Column24_IMP_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column25_SI_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column25_SI_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column25_SI_VisibleEx )
					return;

				_ridesBook_Days_Column25_SI_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Days_Column25_SI_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column25_IMP_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column25_IMP_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column25_IMP_VisibleEx )
					return;

				_ridesBook_Days_Column25_IMP_VisibleEx = value;
				// The setter returns nothing and reports no result, so a caller cannot tell from
				// the call whether the value changed; it must read the getter beforehand if that
				// matters.
				CallPropertyChanged( "RidesBook_Days_Column25_IMP_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column26_SI_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column26_SI_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column26_SI_VisibleEx )
					return;

				_ridesBook_Days_Column26_SI_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Days_Column26_SI_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column26_IMP_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column26_IMP_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column26_IMP_VisibleEx )
					return;

				_ridesBook_Days_Column26_IMP_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Days_Column26_IMP_VisibleEx" );
				}
			}

		public virtual bool RidesBook_Days_Column27_SI_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column27_SI_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column27_SI_VisibleEx )
					return;

				_ridesBook_Days_Column27_SI_VisibleEx = value;
				CallPropertyChanged( "RidesBook_Days_Column27_SI_VisibleEx" );
				}
			}

		/// <summary>
		/// The Days group holds 40 flags, an SI and IMP pair for each of columns 5, 7, 9 and 11 to
		/// 27, and unlike the Rides group it has no flag shared by both unit systems.
		/// </summary>
		public virtual bool RidesBook_Days_Column27_IMP_VisibleEx
			{
			get
				{
				return _ridesBook_Days_Column27_IMP_VisibleEx;
				}

			private set 
				{
				if( value == _ridesBook_Days_Column27_IMP_VisibleEx )
					return;

				_ridesBook_Days_Column27_IMP_VisibleEx = value;
				// All of these properties are virtual, so a derived class can override any flag;
				// an override that skips the equality check or the notification changes what the
				// view is told.
				CallPropertyChanged( "RidesBook_Days_Column27_IMP_VisibleEx" );
				}
			}
		}
	}
