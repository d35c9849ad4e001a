/*
 * Builds map track items (position, time, height, speed, pushpin image and optional flag text and
 * colours) from device state snapshots for four groups of device types, and classifies each point
 * with a TrackItemEvent. The basic Create reads the type-specific state and config and works out
 * which engine-counter inputs are active, which gives the flag letters. For two of the groups it
 * pairs a slow stop point with a later moving point to mark a long standstill, keeping the pending
 * stop point in a caller-held ref variable. The extended Create wraps it and detects ignition
 * changes against the previous state to mark ride begin or end. For the same two groups it
 * remembers the ignition-on item and state, so that at the matching ignition-off it can put an
 * average CAN fuel consumption on both items. Points are fed one at a time, and the caller keeps
 * the ref variables between calls.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
	using System;
	using Ixrazo.Utils.Silverlight;
	using Ixrazo.Utils.Silverlight.Interface;
	using Ixrazo.Control.Interface.MILAVIK;
	using Ixrazo.Control.InterfaceSIL;
	using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
	using Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;
	using Ixrazo.Control.WEB.ClientSIL.Interface;

	/// <summary>
	/// The factory holds only the two injected services and changes no instance state while
	/// creating items; all state carried from one point to the next lives in the caller's ref
	/// variables.
	/// </summary>
	public class MapDeviceTrackItemFactory: IMapDeviceTrackItemFactory
	{
		//------------------------------------------------------------
		private IUIDispatcher dispatcher;
		/// <summary>
		/// Supplies every pushpin image and flag colour pair, so all visual choices made here go
		/// through this one object.
		/// </summary>
		private IPushpinImageFactory pushpinImageFactory;

		//------------------------------------------------------------
		private bool PreprocessEngineCounter( ILevelWatchedDeviceState extState, LevelWatchedDeviceConfig extCfg,
			bool extAddInfoFlagsToMap, out string extFlagDescription,
			ILevelWatchedDeviceState extPrevState, out TrackItemEvent extTrackItemEvent ) {
			// Scans inputs 2 to 5 of a LevelGC_072 state and returns true if any input configured
			// as an engine counter is active; it also builds the flag letters and reports an
			// engine-counter toggle against the previous state. The three Level paths in the basic
			// Create call it after choosing not to mark a long standstill.
			bool workEngineCounterIsActive = false;
			// Both out values start empty so that a config with no engine-counter inputs returns
			// false, a null flag and NONE.
			extFlagDescription = null;
			// Any later block can only raise this to EC_CHANGE, so one toggled input among several
			// is enough to report a change.
			extTrackItemEvent = TrackItemEvent.NONE;
			// Inputs not flagged as engine counters in the config are ignored entirely, even when
			// active.
			if( extCfg.In2IsEngineCounter ) {
				if( extState.Inputs.In2Active ) {
					workEngineCounterIsActive = true;
					if(extAddInfoFlagsToMap) {
						// Takes only the first character of the configured description, or "?"
						// when it is null or empty; for example a description of "Pump" gives "P".
						extFlagDescription = extCfg.Input2Description != null && extCfg.Input2Description.Length > 0 ? extCfg.Input2Description.Substring(0, 1) : "?";
					}
					// A toggle is reported in either direction, inactive to active here and active
					// to inactive in the else branch; with no previous state no event is raised.
					if( extPrevState != null && !extPrevState.Inputs.In2Active )
						extTrackItemEvent = TrackItemEvent.EC_CHANGE;
				} else if( extPrevState != null && extPrevState.Inputs.In2Active )
					extTrackItemEvent = TrackItemEvent.EC_CHANGE;
			}

			// The same pattern repeats for each later input, appending its letter to the flag
			// built so far.
			if( extCfg.In3IsEngineCounter ) {
				if( extState.Inputs.In3Active ) {
					workEngineCounterIsActive = true;
					if(extAddInfoFlagsToMap) {
						// A dash separates letters only when an earlier input already produced
						// one; on a null string the += starts from empty, so active inputs 2 and 4
						// with descriptions "Pump" and "" give "P-?".
						if( extFlagDescription != null )
							extFlagDescription += "-";
						extFlagDescription += extCfg.Input3Description != null && extCfg.Input3Description.Length > 0 ? extCfg.Input3Description.Substring(0, 1) : "?";
					}
					if( extPrevState != null && !extPrevState.Inputs.In3Active )
						extTrackItemEvent = TrackItemEvent.EC_CHANGE;
				} else if( extPrevState != null && extPrevState.Inputs.In3Active )
					extTrackItemEvent = TrackItemEvent.EC_CHANGE;
			}

			// Input 4 follows the same rules as inputs 2 and 3.
			if( extCfg.In4IsEngineCounter ) {
				if( extState.Inputs.In4Active ) {
					workEngineCounterIsActive = true;
					if(extAddInfoFlagsToMap) {
						if( extFlagDescription != null )
							extFlagDescription += "-";
						extFlagDescription += extCfg.Input4Description != null && extCfg.Input4Description.Length > 0 ? extCfg.Input4Description.Substring(0, 1) : "?"; ;
					}
					if( extPrevState != null && !extPrevState.Inputs.In4Active )
						extTrackItemEvent = TrackItemEvent.EC_CHANGE;
				} else if( extPrevState != null && extPrevState.Inputs.In4Active )
					extTrackItemEvent = TrackItemEvent.EC_CHANGE;
			}

			// Input 5 is the last input this overload considers.
			if( extCfg.In5IsEngineCounter ) {
				if( extState.Inputs.In5Active ) {
					workEngineCounterIsActive = true;
					if(extAddInfoFlagsToMap) {
						if( extFlagDescription != null )
							extFlagDescription += "-";
						extFlagDescription += extCfg.Input5Description != null && extCfg.Input5Description.Length > 0 ? extCfg.Input5Description.Substring(0, 1) : "?";
					}
					if( extPrevState != null && !extPrevState.Inputs.In5Active )
						extTrackItemEvent = TrackItemEvent.EC_CHANGE;
				} else if( extPrevState != null && extPrevState.Inputs.In5Active )
					extTrackItemEvent = TrackItemEvent.EC_CHANGE;
			}

			// The flag text is filled only when extAddInfoFlagsToMap is true, but the return value
			// reflects engine-counter activity either way.
			return workEngineCounterIsActive;
		}

		//------------------------------------------------------------
		private bool PreprocessEngineCounter(IUniversalWatchedDeviceState extState, UniversalWatchedDeviceConfig extCfg, 
			bool extAddInfoFlagsToMap, out string extFlagDescription,
			IUniversalWatchedDeviceState extPrevState, out TrackItemEvent extTrackItemEvent)
		{
			// Same logic for the universal state, which covers inputs 2 to 10 and stores each
			// input as a nullable flag under IO. The two Galt types in both Create methods use
			// this overload.
			bool workEngineCounterIsActive = false;
			extFlagDescription = null;
			extTrackItemEvent = TrackItemEvent.NONE;
			if (extCfg.In2IsEngineCounter)
			{
				// A null input value counts as inactive, so missing data never marks the engine
				// counter active.
				if (extState.IO.In2Active != null && extState.IO.In2Active.Value)
				{
					workEngineCounterIsActive = true;
					if(extAddInfoFlagsToMap) {
						// For the RudimentarGPS type the letter comes from the description one
						// number lower, so input 2 shows Input1Description; this shift applies to
						// inputs 2, 3 and 4 only.
						if( extCfg.DeviceType == WatchedDeviceType.Galt_MultiFlex_jt_RudimentarGPS)
							extFlagDescription = extCfg.Input1Description != null && extCfg.Input1Description.Length > 0 ? extCfg.Input1Description.Substring(0, 1) : "?";
						else
							extFlagDescription = extCfg.Input2Description != null && extCfg.Input2Description.Length > 0 ? extCfg.Input2Description.Substring(0, 1) : "?";
					}
					// When the previous value is null no toggle is reported in either direction,
					// so a missing earlier reading never raises EC_CHANGE.
					if (extPrevState != null && extPrevState.IO.In2Active != null && !extPrevState.IO.In2Active.Value)
						extTrackItemEvent = TrackItemEvent.EC_CHANGE;
				}
				else if (extPrevState != null && extPrevState.IO.In2Active != null && extPrevState.IO.In2Active.Value)
					extTrackItemEvent = TrackItemEvent.EC_CHANGE;
			}

			if (extCfg.In3IsEngineCounter)
			{
				if (extState.IO.In3Active != null && extState.IO.In3Active.Value)
				{
					workEngineCounterIsActive = true;
					if(extAddInfoFlagsToMap) {
						if( extFlagDescription != null )
							extFlagDescription += "-";
						// Input 3 of the RudimentarGPS type shows the letter of Input2Description.
						if( extCfg.DeviceType == WatchedDeviceType.Galt_MultiFlex_jt_RudimentarGPS )
							extFlagDescription += extCfg.Input2Description != null && extCfg.Input2Description.Length > 0 ? extCfg.Input2Description.Substring(0, 1) : "?";
						else
							extFlagDescription += extCfg.Input3Description != null && extCfg.Input3Description.Length > 0 ? extCfg.Input3Description.Substring(0, 1) : "?";
					}
					if (extPrevState != null && extPrevState.IO.In3Active != null && !extPrevState.IO.In3Active.Value)
						extTrackItemEvent = TrackItemEvent.EC_CHANGE;
				}
				else if (extPrevState != null && extPrevState.IO.In3Active != null && extPrevState.IO.In3Active.Value)
					extTrackItemEvent = TrackItemEvent.EC_CHANGE;
			}

			if (extCfg.In4IsEngineCounter)
			{
				if (extState.IO.In4Active != null && extState.IO.In4Active.Value)
				{
					workEngineCounterIsActive = true;
					if(extAddInfoFlagsToMap) {
						if( extFlagDescription != null )
							extFlagDescription += "-";
						// Input 4 of the RudimentarGPS type shows the letter of Input3Description.
						if( extCfg.DeviceType == WatchedDeviceType.Galt_MultiFlex_jt_RudimentarGPS )
							extFlagDescription += extCfg.Input3Description != null && extCfg.Input3Description.Length > 0 ? extCfg.Input3Description.Substring(0, 1) : "?";
						else
							extFlagDescription += extCfg.Input4Description != null && extCfg.Input4Description.Length > 0 ? extCfg.Input4Description.Substring(0, 1) : "?";
					}
					if (extPrevState != null && extPrevState.IO.In4Active != null && !extPrevState.IO.In4Active.Value)
						extTrackItemEvent = TrackItemEvent.EC_CHANGE;
				}
				else if (extPrevState != null && extPrevState.IO.In4Active != null && extPrevState.IO.In4Active.Value)
					extTrackItemEvent = TrackItemEvent.EC_CHANGE;
			}

			// From input 5 on, both device types use the description with the matching number.
			if (extCfg.In5IsEngineCounter)
			{
				if (extState.IO.In5Active != null && extState.IO.In5Active.Value)
				{
					workEngineCounterIsActive = true;
					if(extAddInfoFlagsToMap) {
						if( extFlagDescription != null )
							extFlagDescription += "-";
						extFlagDescription += extCfg.Input5Description != null && extCfg.Input5Description.Length > 0 ? extCfg.Input5Description.Substring(0, 1) : "?";
					}
					if (extPrevState != null && extPrevState.IO.In5Active != null && !extPrevState.IO.In5Active.Value)
						extTrackItemEvent = TrackItemEvent.EC_CHANGE;
				}
				else if (extPrevState != null && extPrevState.IO.In5Active != null && extPrevState.IO.In5Active.Value)
					extTrackItemEvent = TrackItemEvent.EC_CHANGE;
			}

			// Inputs 6 to 10 repeat the input 5 block with their own flags and descriptions.
			if (extCfg.In6IsEngineCounter)
			{
				if (extState.IO.In6Active != null && extState.IO.In6Active.Value)
				{
					workEngineCounterIsActive = true;
					if(extAddInfoFlagsToMap) {
						if( extFlagDescription != null )
							extFlagDescription += "-";
						extFlagDescription += extCfg.Input6Description != null && extCfg.Input6Description.Length > 0 ? extCfg.Input6Description.Substring(0, 1) : "?";
					}
					if (extPrevState != null && extPrevState.IO.In6Active != null && !extPrevState.IO.In6Active.Value)
						extTrackItemEvent = TrackItemEvent.EC_CHANGE;
				}
				else if (extPrevState != null && extPrevState.IO.In6Active != null && extPrevState.IO.In6Active.Value)
					extTrackItemEvent = TrackItemEvent.EC_CHANGE;
			}

			if (extCfg.In7IsEngineCounter)
			{
				if (extState.IO.In7Active != null && extState.IO.In7Active.Value)
				{
					workEngineCounterIsActive = true;
					if(extAddInfoFlagsToMap) {
						if( extFlagDescription != null )
							extFlagDescription += "-";
						extFlagDescription += extCfg.Input7Description != null && extCfg.Input7Description.Length > 0 ? extCfg.Input7Description.Substring(0, 1) : "?";
					}
					if (extPrevState != null && extPrevState.IO.In7Active != null && !extPrevState.IO.In7Active.Value)
						extTrackItemEvent = TrackItemEvent.EC_CHANGE;
				}
				else if (extPrevState != null && extPrevState.IO.In7Active != null && extPrevState.IO.In7Active.Value)
					extTrackItemEvent = TrackItemEvent.EC_CHANGE;
			}

			if (extCfg.In8IsEngineCounter)
			{
				if (extState.IO.In8Active != null && extState.IO.In8Active.Value)
				{
					workEngineCounterIsActive = true;
					if(extAddInfoFlagsToMap) {
						if( extFlagDescription != null )
							extFlagDescription += "-";
						extFlagDescription += extCfg.Input8Description != null && extCfg.Input8Description.Length > 0 ? extCfg.Input8Description.Substring(0, 1) : "?";
					}
					if (extPrevState != null && extPrevState.IO.In8Active != null && !extPrevState.IO.In8Active.Value)
						extTrackItemEvent = TrackItemEvent.EC_CHANGE;
				}
				else if (extPrevState != null && extPrevState.IO.In8Active != null && extPrevState.IO.In8Active.Value)
					extTrackItemEvent = TrackItemEvent.EC_CHANGE;
			}

			if (extCfg.In9IsEngineCounter)
			{
				if (extState.IO.In9Active != null && extState.IO.In9Active.Value)
				{
					workEngineCounterIsActive = true;
					if(extAddInfoFlagsToMap) {
						if( extFlagDescription != null )
							extFlagDescription += "-";
						extFlagDescription += extCfg.Input9Description != null && extCfg.Input9Description.Length > 0 ? extCfg.Input9Description.Substring(0, 1) : "?";
					}
					if (extPrevState != null && extPrevState.IO.In9Active != null && !extPrevState.IO.In9Active.Value)
						extTrackItemEvent = TrackItemEvent.EC_CHANGE;
				}
				else if (extPrevState != null && extPrevState.IO.In9Active != null && extPrevState.IO.In9Active.Value)
					extTrackItemEvent = TrackItemEvent.EC_CHANGE;
			}

			if (extCfg.In10IsEngineCounter)
			{
				if (extState.IO.In10Active != null && extState.IO.In10Active.Value)
				{
					workEngineCounterIsActive = true;
					if(extAddInfoFlagsToMap) {
						if( extFlagDescription != null )
							extFlagDescription += "-";
						extFlagDescription += extCfg.Input10Description != null && extCfg.Input10Description.Length > 0 ? extCfg.Input10Description.Substring(0, 1) : "?";
					}
					if (extPrevState != null && extPrevState.IO.In10Active != null && !extPrevState.IO.In10Active.Value)
						extTrackItemEvent = TrackItemEvent.EC_CHANGE;
				}
				else if (extPrevState != null && extPrevState.IO.In10Active != null && extPrevState.IO.In10Active.Value)
					extTrackItemEvent = TrackItemEvent.EC_CHANGE;
			}

			// Only configured and currently active inputs make the result true; a toggle alone,
			// such as an input just turned off, sets the event but returns false.
			return workEngineCounterIsActive;
		}


		//------------------------------------------------------------
		public MapDeviceTrackItemFactory(IUIDispatcher extDispatcher, IPushpinImageFactory extPushpinImageFactory)
		{
			// Both services are dereferenced unguarded during item creation, so they are rejected
			// here rather than failing later.
			if (extDispatcher == null)
				throw new ArgumentNullException("extDispatcher");
			if (extPushpinImageFactory == null)
				throw new ArgumentNullException("extPushpinImageFactory");

			dispatcher = extDispatcher;
			pushpinImageFactory = extPushpinImageFactory;
		}

        //------------------------------------------------------------
        public MapDeviceTrackItem Create(IWatchedDeviceState extState, WatchedDeviceConfig extConfig,
			ref MapDeviceTrackItem extPrevVehicleStopItem,
			bool extAddInfoFlagsToMap,
			IWatchedDeviceState extPrevState, out TrackItemEvent extTrackItemEvent)
		{
			// Builds one track item from a state snapshot; it returns null when the state is null,
			// the device type is not handled, the config or state cast fails or required position
			// values are missing. In those cases the pending stop item is left unchanged and the
			// event stays NONE.
			MapDeviceTrackItem retObj = null;
			extTrackItemEvent = TrackItemEvent.NONE;

			// A null state yields a null item and NONE, with the ref argument untouched.
			if (extState != null)
			{
				// Device types without a case fall through the switch and produce no item.
				switch (extState.DeviceType)
				{
					// The SXMxx path checks inputs 2 to 6 inline rather than through
					// PreprocessEngineCounter and takes no part in long-standstill pairing.
					case WatchedDeviceType.SXMxx:
						SXMWatchedDeviceConfig sxmCfg = extConfig as SXMWatchedDeviceConfig;
						ISXMWatchedDeviceState sxmState = extState as ISXMWatchedDeviceState;
						ISXMWatchedDeviceState prevSXMState = extPrevState as ISXMWatchedDeviceState;

						// Only latitude and longitude are checked; the item needs both casts to
						// succeed, and a mismatched config type yields null.
						if (sxmState != null && sxmCfg != null && sxmState.LatitudeMs != null && sxmState.LongitudeMs != null)
						{
							retObj = new MapDeviceTrackItem(dispatcher, sxmState.ID, false);
							retObj.Description = sxmState.GPSTime.Value.ToString();
							retObj.DeviceRegNo = sxmCfg.RegNo;
							retObj.GPSTime = sxmState.GPSTime.Value;
							// A missing height falls back to the shared default height constant.
							retObj.HeightM = sxmState.HeightM == null ? MapDeviceBLconst.DEFAULT_WGS84_HEIGHT_M : sxmState.HeightM.Value;
							retObj.LatitudeMS = sxmState.LatitudeMs.Value;
							retObj.LongitudeMS = sxmState.LongitudeMs.Value;
							retObj.SpeedKmPerH = sxmState.SpeedKmPerH.Value;
							// These two locals collect the engine-counter result and flag letters
							// in the same way as PreprocessEngineCounter.
							bool workEngineCounterIsActive = false;
							string workFlagText = null;

							if (sxmCfg.In2IsEngineCounter)
							{
								if (sxmState.In2Active)
								{
									workEngineCounterIsActive = true;
									if (extAddInfoFlagsToMap)
									{
										workFlagText = sxmCfg.Input2Description != null && sxmCfg.Input2Description.Length > 0 ? sxmCfg.Input2Description.Substring(0, 1) : "?";
									}
									// An engine-counter toggle against the previous SXM state sets
									// EC_CHANGE; a previous state of another type casts to null
									// and raises nothing.
									if (prevSXMState != null && !prevSXMState.In2Active)
										extTrackItemEvent = TrackItemEvent.EC_CHANGE;
								}
								else if (prevSXMState != null && prevSXMState.In2Active)
									extTrackItemEvent = TrackItemEvent.EC_CHANGE;
							}

							if (sxmCfg.In3IsEngineCounter)
							{
								if (sxmState.In3Active)
								{
									workEngineCounterIsActive = true;
									if (extAddInfoFlagsToMap)
									{
										if (workFlagText != null)
											workFlagText += "-";
										workFlagText += sxmCfg.Input3Description != null && sxmCfg.Input3Description.Length > 0 ? sxmCfg.Input3Description.Substring(0, 1) : "?";
									}
									if (prevSXMState != null && !prevSXMState.In3Active)
										extTrackItemEvent = TrackItemEvent.EC_CHANGE;
								}
								else if (prevSXMState != null && prevSXMState.In3Active)
									extTrackItemEvent = TrackItemEvent.EC_CHANGE;
							}

							if (sxmCfg.In4IsEngineCounter)
							{
								if (sxmState.In4Active)
								{
									workEngineCounterIsActive = true;
									if (extAddInfoFlagsToMap)
									{
										if (workFlagText != null)
											workFlagText += "-";
										workFlagText += sxmCfg.Input4Description != null && sxmCfg.Input4Description.Length > 0 ? sxmCfg.Input4Description.Substring(0, 1) : "?"; ;
									}
									if (prevSXMState != null && !prevSXMState.In4Active)
										extTrackItemEvent = TrackItemEvent.EC_CHANGE;
								}
								else if (prevSXMState != null && prevSXMState.In4Active)
									extTrackItemEvent = TrackItemEvent.EC_CHANGE;
							}

							if (sxmCfg.In5IsEngineCounter)
							{
								if (sxmState.In5Active)
								{
									workEngineCounterIsActive = true;
									if (extAddInfoFlagsToMap)
									{
										if (workFlagText != null)
											workFlagText += "-";
										workFlagText += sxmCfg.Input5Description != null && sxmCfg.Input5Description.Length > 0 ? sxmCfg.Input5Description.Substring(0, 1) : "?";
									}
									if (prevSXMState != null && !prevSXMState.In5Active)
										extTrackItemEvent = TrackItemEvent.EC_CHANGE;
								}
								else if (prevSXMState != null && prevSXMState.In5Active)
									extTrackItemEvent = TrackItemEvent.EC_CHANGE;
							}

							// Input 6 is the last input checked for SXMxx.
							if( sxmCfg.In6IsEngineCounter ) {
								if( sxmState.In6Active ) {
									workEngineCounterIsActive = true;
									if( extAddInfoFlagsToMap ) {
										if( workFlagText != null )
											workFlagText += "-";
										workFlagText += sxmCfg.Input6Description != null && sxmCfg.Input6Description.Length > 0 ? sxmCfg.Input6Description.Substring( 0, 1 ) : "?";
									}
									if( prevSXMState != null && !prevSXMState.In6Active )
										extTrackItemEvent = TrackItemEvent.EC_CHANGE;
								} else if( prevSXMState != null && prevSXMState.In6Active )
									extTrackItemEvent = TrackItemEvent.EC_CHANGE;
							}

							// The speed-based image also gets the engine-counter flag, so the
							// image can reflect counter activity even when no flag text is shown.
							retObj.PushpinImage = pushpinImageFactory.GetTrackItemPushpinImageBySpeed(sxmState.SpeedKmPerH.Value, workEngineCounterIsActive);
							// Flag text and colours are set only when flags are wanted and some
							// engine counter is active; otherwise the item keeps no flag.
							if (extAddInfoFlagsToMap)
							{
								if (workEngineCounterIsActive)
								{
									retObj.FlagText = workFlagText;
									retObj.FlagBackground = pushpinImageFactory.GetTrackItemFlagBackColor_EngineCounterActive();
									retObj.FlagForeground = pushpinImageFactory.GetTrackItemFlagForeColor_EngineCounterActive();
								}
							}
							// Ignition is copied as reported; the extended Create may later
							// overwrite it when ignition changes.
							retObj.IgnitionOn = sxmState.IsIgnitionOn;
						}
						break;
					// The LevelGC_072 path adds long-standstill detection on top of engine-counter
					// processing, using extPrevVehicleStopItem as state carried from an earlier
					// call.
					case WatchedDeviceType.LevelGC_072:
						LevelWatchedDeviceConfig levelCfg = extConfig as LevelWatchedDeviceConfig;
						ILevelWatchedDeviceState levelState = extState as ILevelWatchedDeviceState;

						// Speed must be present here as well, since both the speed comparisons and
						// the pushpin image depend on it.
						if (levelState != null && levelCfg != null &&
							levelState.GPSPosition.LatitudeMs != null &&
							levelState.GPSPosition.LongitudeMs != null &&
							levelState.GPSPosition.SpeedKmPerH != null)
						{
							retObj = new MapDeviceTrackItem(dispatcher, levelState.ID, false);
							retObj.Description = levelState.GPSPosition.GPSTime.Value.ToString();
							retObj.DeviceRegNo = levelCfg.RegNo;
							retObj.GPSTime = levelState.GPSPosition.GPSTime.Value;
							retObj.HeightM = levelState.GPSPosition.HeightM == null ? MapDeviceBLconst.DEFAULT_WGS84_HEIGHT_M : levelState.GPSPosition.HeightM.Value;
							retObj.LatitudeMS = levelState.GPSPosition.LatitudeMs.Value;
							retObj.LongitudeMS = levelState.GPSPosition.LongitudeMs.Value;
							retObj.SpeedKmPerH = levelState.GPSPosition.SpeedKmPerH.Value;
							// A pending stop item exists, so this point may close a standstill
							// that began at that item.
							if (extPrevVehicleStopItem != null)
							{
								// Reaching the start speed limit ends the pending standstill
								// whatever the outcome of the time check below.
								if (retObj.SpeedKmPerH >= CommonConsts.LONG_STANDING_WITH_IGN_ON_START_SPEED_LIMIT_KMH) // VEHICLE IS MOVING NOW => finish ignition on:
								{
									// The gap is this point's GPSTime minus the stop item's
									// GPSTime, so points are expected in ascending time order; a
									// stop item 25 minutes earlier counts only if 25 minutes
									// exceeds the configured limit.
									if (retObj.GPSTime - extPrevVehicleStopItem.GPSTime > TimeSpan.FromMinutes(CommonConsts.LONG_STANDING_WITH_IGN_ON_TIME_LIMIT_MIN))
									{
										// The earlier stop item is changed after it was created,
										// so the caller must still hold the same instance it
										// passed in for the change to reach the map.
										extPrevVehicleStopItem.PushpinImage = pushpinImageFactory.GetTrackItemPushpinImageLongStandingWithIgnitionOn_VehicleStop();
										if (extAddInfoFlagsToMap)
										{
											extPrevVehicleStopItem.FlagText = Catalog.TrackFlag_LongStandingWithIgnitionOn_VehicleStop;
											extPrevVehicleStopItem.FlagBackground = pushpinImageFactory.GetTrackItemFlagBackColor_LongStandingWithIgnitionOn_VehicleStop();
											extPrevVehicleStopItem.FlagForeground = pushpinImageFactory.GetTrackItemFlagForeColor_LongStandingWithIgnitionOn_VehicleStop();
										}
										extPrevVehicleStopItem.MustBeVisible = true;
										// This point becomes the matching start marker, and the
										// event is LONG_STANDING_WITH_IGNITION; engine-counter
										// processing is skipped, so no EC_CHANGE is reported for
										// this point.
										retObj.PushpinImage = pushpinImageFactory.GetTrackItemPushpinImageLongStandingWithIgnitionOn_VehicleStart();
										extTrackItemEvent = TrackItemEvent.LONG_STANDING_WITH_IGNITION;
										if (extAddInfoFlagsToMap)
										{
											retObj.FlagText = Catalog.TrackFlag_LongStandingWithIgnitionOn_VehicleStart;
											retObj.FlagBackground = pushpinImageFactory.GetTrackItemFlagBackColor_LongStandingWithIgnitionOn_VehicleStart();
											retObj.FlagForeground = pushpinImageFactory.GetTrackItemFlagForeColor_LongStandingWithIgnitionOn_VehicleStart();
										}
										// Both ends of the standstill are forced visible so the
										// pair is shown together.
										retObj.MustBeVisible = true;
									} else {
										// The standstill was too short, so the point is treated
										// like any other moving point.
										string flagDesc;
										bool isEngineCounter = PreprocessEngineCounter(levelState, levelCfg, extAddInfoFlagsToMap, out flagDesc, extPrevState as ILevelWatchedDeviceState, out extTrackItemEvent);
										retObj.PushpinImage = pushpinImageFactory.GetTrackItemPushpinImageBySpeed(levelState.GPSPosition.SpeedKmPerH.Value, isEngineCounter);
										if (isEngineCounter) {
											if (extAddInfoFlagsToMap)
											{
												retObj.FlagText = flagDesc;
												retObj.FlagBackground = pushpinImageFactory.GetTrackItemFlagBackColor_EngineCounterActive();
												retObj.FlagForeground = pushpinImageFactory.GetTrackItemFlagForeColor_EngineCounterActive();
											}
										}
									}
									// Clearing the ref argument ends pairing; the next stop below
									// the stop speed limit starts a new candidate.
									extPrevVehicleStopItem = null;
								} else { // IS STOPPED and THERE IS A PREV. VEHICLE STOP ITEM
									// Still below the start speed limit, so the pending stop item
									// stays and keeps its original time as the standstill start.
									string flagDesc;
									bool isEngineCounter = PreprocessEngineCounter(levelState, levelCfg, extAddInfoFlagsToMap, out flagDesc, extPrevState as ILevelWatchedDeviceState, out extTrackItemEvent);
									retObj.PushpinImage = pushpinImageFactory.GetTrackItemPushpinImageBySpeed(levelState.GPSPosition.SpeedKmPerH.Value, isEngineCounter);
									if (isEngineCounter) { // tady zústane na zmìnu EC, pro pøípad, ¾e se objevilo EC v dobì IGN ON jen na < 3 km/h
											if (extAddInfoFlagsToMap)
											{
												retObj.FlagText = flagDesc;
												retObj.FlagBackground = pushpinImageFactory.GetTrackItemFlagBackColor_EngineCounterActive();
												retObj.FlagForeground = pushpinImageFactory.GetTrackItemFlagForeColor_EngineCounterActive();
											}
									}
								}
							} else { // IS STOPPED and THERE IS NO PREV. VEHICLE STOP ITEM
								string flagDesc;
								// Regular engine-counter processing applies when no standstill is
								// pending.
								bool isEngineCounter = PreprocessEngineCounter(levelState, levelCfg, extAddInfoFlagsToMap, out flagDesc, extPrevState as ILevelWatchedDeviceState, out extTrackItemEvent);
								retObj.PushpinImage = pushpinImageFactory.GetTrackItemPushpinImageBySpeed(levelState.GPSPosition.SpeedKmPerH.Value, isEngineCounter);
								if (isEngineCounter) {
									if (extAddInfoFlagsToMap)
											{
												retObj.FlagText = flagDesc;
												retObj.FlagBackground = pushpinImageFactory.GetTrackItemFlagBackColor_EngineCounterActive();
												retObj.FlagForeground = pushpinImageFactory.GetTrackItemFlagForeColor_EngineCounterActive();
											}
								}
								// At or below the stop speed limit this point becomes the pending
								// stop; between the stop and start limits nothing is stored. The
								// code decides from speed and time only and does not check
								// ignition here.
								if (retObj.SpeedKmPerH <= CommonConsts.LONG_STANDING_WITH_IGN_ON_STOP_SPEED_LIMIT_KMH) {
									extPrevVehicleStopItem = retObj;
								}
							}
							// Set last, after all image and flag choices for the point.
							retObj.IgnitionOn = levelState.IsIgnitionOn;
						}
						break;
					// The Cytedor path checks only inputs 2 and 3 inline and, like SXMxx, takes no
					// part in long-standstill pairing.
					case WatchedDeviceType.Cytedor:
						CytedorWatchedDeviceConfig cytedorCfg = extConfig as CytedorWatchedDeviceConfig;
						ICytedorWatchedDeviceState cytedorState = extState as ICytedorWatchedDeviceState;
						ICytedorWatchedDeviceState prevCytedorState = extPrevState as ICytedorWatchedDeviceState;

						if (cytedorState != null && cytedorCfg != null && cytedorState.LatitudeMs != null && cytedorState.LongitudeMs != null)
						{
							retObj = new MapDeviceTrackItem(dispatcher, cytedorState.ID, false);
							retObj.Description = cytedorState.GPSTime.Value.ToString();
							retObj.DeviceRegNo = cytedorCfg.RegNo;
							retObj.GPSTime = cytedorState.GPSTime.Value;
							// This device type reports no height, so the common default height is
							// always used.
							retObj.HeightM = MapDeviceBLconst.DEFAULT_WGS84_HEIGHT_M;
							retObj.LatitudeMS = cytedorState.LatitudeMs.Value;
							retObj.LongitudeMS = cytedorState.LongitudeMs.Value;
							retObj.SpeedKmPerH = cytedorState.SpeedKmH.Value;
							bool workEngineCounterIsActive = false;
							string workFlagText = null;

							// Same engine-counter and flag-letter rules as the SXMxx path, limited
							// to two inputs.
							if (cytedorCfg.In2IsEngineCounter)
							{
								if (cytedorState.In2Active)
								{
									workEngineCounterIsActive = true;
									if (extAddInfoFlagsToMap)
									{
										workFlagText = cytedorCfg.Input2Description != null && cytedorCfg.Input2Description.Length > 0 ? cytedorCfg.Input2Description.Substring(0, 1) : "?";
									}
									if (prevCytedorState != null && !prevCytedorState.In2Active)
										extTrackItemEvent = TrackItemEvent.EC_CHANGE;
								}
								else if (prevCytedorState != null && prevCytedorState.In2Active)
									extTrackItemEvent = TrackItemEvent.EC_CHANGE;
							}

							if (cytedorCfg.In3IsEngineCounter)
							{
								if (cytedorState.In3Active)
								{
									workEngineCounterIsActive = true;
									if (extAddInfoFlagsToMap)
									{
										if (workFlagText != null)
											workFlagText += "-";
										workFlagText += cytedorCfg.Input3Description != null && cytedorCfg.Input3Description.Length > 0 ? cytedorCfg.Input3Description.Substring(0, 1) : "?";
									}
									if (prevCytedorState != null && !prevCytedorState.In3Active)
										extTrackItemEvent = TrackItemEvent.EC_CHANGE;
								}
								else if (prevCytedorState != null && prevCytedorState.In3Active)
									extTrackItemEvent = TrackItemEvent.EC_CHANGE;
							}

							// Speed is read from SpeedKmH on this state type and also drives the
							// pushpin image.
							retObj.PushpinImage = pushpinImageFactory.GetTrackItemPushpinImageBySpeed(cytedorState.SpeedKmH.Value, workEngineCounterIsActive);
							if (extAddInfoFlagsToMap)
							{
								if (workEngineCounterIsActive)
								{
									retObj.FlagText = workFlagText;
									retObj.FlagBackground = pushpinImageFactory.GetTrackItemFlagBackColor_EngineCounterActive();
									retObj.FlagForeground = pushpinImageFactory.GetTrackItemFlagForeColor_EngineCounterActive();
								}
							}
							retObj.IgnitionOn = cytedorState.IsIgnitionOn;
						}
						break;
					// Both Galt types share one path; the type difference matters only for the
					// flag letter shift inside PreprocessEngineCounter.
					case WatchedDeviceType.Galt_MultiFlex_jt_RudimentarGPS:
					case WatchedDeviceType.Galt_MultiFlex_jt_GPS:
						UniversalWatchedDeviceConfig universalCfg = extConfig as UniversalWatchedDeviceConfig;
						IUniversalWatchedDeviceState universalState = extState as IUniversalWatchedDeviceState;

						// Position is read from a nested Position object whose ValueTime serves as
						// GPS time.
						if (universalState != null && universalCfg != null && universalState.Position.LatitudeMs != null &&
							universalState.Position.LongitudeMs != null && universalState.SpeedKmH.Value != null)
						{
							retObj = new MapDeviceTrackItem(dispatcher, universalState.ID, false);
							retObj.Description = universalState.Position.ValueTime.Value.ToString();
							retObj.DeviceRegNo = universalCfg.RegNo;
							retObj.GPSTime = universalState.Position.ValueTime.Value;
							retObj.HeightM = universalState.Position.HeightM == null ? MapDeviceBLconst.DEFAULT_WGS84_HEIGHT_M : universalState.Position.HeightM.Value;
							retObj.LatitudeMS = universalState.Position.LatitudeMs.Value;
							retObj.LongitudeMS = universalState.Position.LongitudeMs.Value;
							// Speed is cast to short both for the item and for the pushpin image
							// calls below.
							retObj.SpeedKmPerH = (short)universalState.SpeedKmH.Value;
							// The standstill pairing that follows repeats the LevelGC_072 logic
							// step for step with the universal state.
							if (extPrevVehicleStopItem != null)
							{
								if (retObj.SpeedKmPerH >= CommonConsts.LONG_STANDING_WITH_IGN_ON_START_SPEED_LIMIT_KMH) // VEHICLE IS MOVING NOW => finish ignition on:
								{
									if (retObj.GPSTime - extPrevVehicleStopItem.GPSTime > TimeSpan.FromMinutes(CommonConsts.LONG_STANDING_WITH_IGN_ON_TIME_LIMIT_MIN))
									{
										extPrevVehicleStopItem.PushpinImage = pushpinImageFactory.GetTrackItemPushpinImageLongStandingWithIgnitionOn_VehicleStop();
										if (extAddInfoFlagsToMap)
										{
											extPrevVehicleStopItem.FlagText = Catalog.TrackFlag_LongStandingWithIgnitionOn_VehicleStop;
											extPrevVehicleStopItem.FlagBackground = pushpinImageFactory.GetTrackItemFlagBackColor_LongStandingWithIgnitionOn_VehicleStop();
											extPrevVehicleStopItem.FlagForeground = pushpinImageFactory.GetTrackItemFlagForeColor_LongStandingWithIgnitionOn_VehicleStop();
										}
										extPrevVehicleStopItem.MustBeVisible = true;
										retObj.PushpinImage = pushpinImageFactory.GetTrackItemPushpinImageLongStandingWithIgnitionOn_VehicleStart();
										extTrackItemEvent = TrackItemEvent.LONG_STANDING_WITH_IGNITION;
										if (extAddInfoFlagsToMap)
										{
											retObj.FlagText = Catalog.TrackFlag_LongStandingWithIgnitionOn_VehicleStart;
											retObj.FlagBackground = pushpinImageFactory.GetTrackItemFlagBackColor_LongStandingWithIgnitionOn_VehicleStart();
											retObj.FlagForeground = pushpinImageFactory.GetTrackItemFlagForeColor_LongStandingWithIgnitionOn_VehicleStart();
										}
										retObj.MustBeVisible = true;
									}
									else
									{
										string flagDesc;
										bool isEngineCounter = PreprocessEngineCounter(universalState, universalCfg, extAddInfoFlagsToMap, out flagDesc, extPrevState as IUniversalWatchedDeviceState, out extTrackItemEvent);


										retObj.PushpinImage = pushpinImageFactory.GetTrackItemPushpinImageBySpeed((short)universalState.SpeedKmH.Value, isEngineCounter);
										if (isEngineCounter)
										{
											if (extAddInfoFlagsToMap)
											{
												retObj.FlagText = flagDesc;
												retObj.FlagBackground = pushpinImageFactory.GetTrackItemFlagBackColor_EngineCounterActive();
												retObj.FlagForeground = pushpinImageFactory.GetTrackItemFlagForeColor_EngineCounterActive();
											}
										}
									}
									// The pending stop is cleared on any move above the start
									// limit, whether or not a long standstill was marked.
									extPrevVehicleStopItem = null;
								}
								else
								{ // IS STOPPED and THERE IS A PREV. VEHICLE STOP ITEM
									string flagDesc;
									bool isEngineCounter = PreprocessEngineCounter(universalState, universalCfg, extAddInfoFlagsToMap, out flagDesc, extPrevState as IUniversalWatchedDeviceState, out extTrackItemEvent);
									retObj.PushpinImage = pushpinImageFactory.GetTrackItemPushpinImageBySpeed((short)universalState.SpeedKmH.Value, isEngineCounter);
									if (isEngineCounter)
									{ // tady zústane na zmìnu EC, pro pøípad, ¾e se objevilo EC v dobì IGN ON jen na < 3 km/h
										if (extAddInfoFlagsToMap)
										{
											retObj.FlagText = flagDesc;
											retObj.FlagBackground = pushpinImageFactory.GetTrackItemFlagBackColor_EngineCounterActive();
											retObj.FlagForeground = pushpinImageFactory.GetTrackItemFlagForeColor_EngineCounterActive();
										}
									}
								}
							}
							else
							{ // IS STOPPED and THERE IS NO PREV. VEHICLE STOP ITEM
								string flagDesc;
								bool isEngineCounter = PreprocessEngineCounter(universalState, universalCfg, extAddInfoFlagsToMap, out flagDesc, extPrevState as IUniversalWatchedDeviceState, out extTrackItemEvent);
								retObj.PushpinImage = pushpinImageFactory.GetTrackItemPushpinImageBySpeed((short)universalState.SpeedKmH.Value, isEngineCounter);
								if (isEngineCounter)
								{
									if (extAddInfoFlagsToMap)
									{
										retObj.FlagText = flagDesc;
										retObj.FlagBackground = pushpinImageFactory.GetTrackItemFlagBackColor_EngineCounterActive();
										retObj.FlagForeground = pushpinImageFactory.GetTrackItemFlagForeColor_EngineCounterActive();
									}
								}
								// Only a slow point with no pending stop becomes the new pending
								// stop, so the earliest slow point of a standstill is kept as its
								// start.
								if (retObj.SpeedKmPerH <= CommonConsts.LONG_STANDING_WITH_IGN_ON_STOP_SPEED_LIMIT_KMH)
								{
									extPrevVehicleStopItem = retObj;
								}
							}
							retObj.IgnitionOn = universalState.IsIgnitionOn;
						}
						break;
				}
			}
			// Null when no case built an item, which also skips all ignition handling in the
			// extended Create.
			return retObj;
		}


		//------------------------------------------------------------
		public MapDeviceTrackItem Create(IWatchedDeviceState extState, WatchedDeviceConfig extConfig, 
			ref MapDeviceTrackItem extMatchingIgnOnItem, ref IWatchedDeviceState extMatchingIgnOnState,
			ref MapDeviceTrackItem extPrevVehicleStopItem,
			bool extAddInfoFlagsToMap,
			IWatchedDeviceState extPrevState, out TrackItemEvent extTrackItemEvent)
		{
			// Adds ignition-change handling on top of the basic Create; extMatchingIgnOnItem and
			// extMatchingIgnOnState hold the item and state from the last ignition-on point so
			// that the next ignition-off can compute fuel consumption over that ride.
			MapDeviceTrackItem retObj = Create(extState, extConfig, ref extPrevVehicleStopItem, extAddInfoFlagsToMap, extPrevState, out extTrackItemEvent);

			// A non-null item implies a non-null state, so extState is safe to read below.
			if (retObj != null)
			{
				bool originalIgnitionState = false;
				// The assignment inside the condition records the previous ignition; with no
				// previous state it stays false and no ride event is raised.
				if (extPrevState != null && (originalIgnitionState = extPrevState.IsIgnitionOn) != extState.IsIgnitionOn)
				{ // ignition state change detected -> update pushpin!
					// Every ignition change forces the point visible, whatever the speed and flag
					// logic chose.
					retObj.MustBeVisible = true;
					switch (extState.DeviceType)
					{
						// SXMxx marks ride begin or end but stores no matching ignition-on data,
						// so no fuel average is computed for it.
						case WatchedDeviceType.SXMxx:
							SXMWatchedDeviceConfig sxmCfg = extConfig as SXMWatchedDeviceConfig;
							ISXMWatchedDeviceState sxmState = extState as ISXMWatchedDeviceState;
							// The ignition image replaces the speed image and uses the same
							// any-active-engine-counter test as the basic Create.
							retObj.PushpinImage = pushpinImageFactory.GetTrackItemPushpinImageRecorderIgnitionOnOrOff(
								(sxmState.In2Active && sxmCfg.In2IsEngineCounter) ||
								(sxmState.In3Active && sxmCfg.In3IsEngineCounter) ||
								(sxmState.In4Active && sxmCfg.In4IsEngineCounter) ||
								(sxmState.In5Active && sxmCfg.In5IsEngineCounter) ||
								(sxmState.In6Active && sxmCfg.In6IsEngineCounter));
							// An event already found for this point is kept and combined with the
							// ride marker instead of being lost.
							if (extTrackItemEvent == TrackItemEvent.EC_CHANGE)
								extTrackItemEvent = TrackItemEvent.RIDE_BEGIN_END_EC_CHANGE;
							else if (extTrackItemEvent == TrackItemEvent.LONG_STANDING_WITH_IGNITION)
								extTrackItemEvent = TrackItemEvent.RIDE_BEGIN_END_LONG_STANDING_WITH_IGNITION;
							else
								extTrackItemEvent = TrackItemEvent.RIDE_BEGIN_END;
							if (extAddInfoFlagsToMap)
							{
								// When there was no flag text, += on null starts from an empty
								// string, so the ride flag stands alone; otherwise it follows a
								// dash, such as "P-" plus the ride flag.
								if (retObj.FlagText != null)
									retObj.FlagText += "-";
								retObj.FlagText += Catalog.TrackFlag_RideBeginOrEnd;
								retObj.FlagBackground = pushpinImageFactory.GetTrackItemFlagBackColor_RideBeginOrEnd();
								retObj.FlagForeground = pushpinImageFactory.GetTrackItemFlagForeColor_RideBeginOrEnd();
							}
							break;
						// The LevelGC_072 path pairs ignition-on and ignition-off points to put an
						// average CAN fuel consumption on both.
						case WatchedDeviceType.LevelGC_072:
							LevelWatchedDeviceConfig levelCfg = extConfig as LevelWatchedDeviceConfig;
							ILevelWatchedDeviceState levelState = extState as ILevelWatchedDeviceState;
							bool flagRideChanged = false;
							if (retObj != null) {
								// This replaces any long-standstill start image set by the basic
								// Create, though the combined event below keeps that information.
								retObj.PushpinImage = pushpinImageFactory.GetTrackItemPushpinImageRecorderIgnitionOnOrOff(
									(levelState.Inputs.In2Active && levelCfg.In2IsEngineCounter) ||
									(levelState.Inputs.In3Active && levelCfg.In3IsEngineCounter) ||
									(levelState.Inputs.In4Active && levelCfg.In4IsEngineCounter) ||
									(levelState.Inputs.In5Active && levelCfg.In5IsEngineCounter));
								retObj.MustBeVisible = true;
								if( extAddInfoFlagsToMap ) {
									if( retObj.FlagText != null )
										retObj.FlagText += "-";
									retObj.FlagText += Catalog.TrackFlag_RideBeginOrEnd;
									retObj.FlagBackground = pushpinImageFactory.GetTrackItemFlagBackColor_RideBeginOrEnd();
									retObj.FlagForeground = pushpinImageFactory.GetTrackItemFlagForeColor_RideBeginOrEnd();
								}
								// Previous ignition on means this point switches it off, ending a
								// ride.
								if( originalIgnitionState ) {
									flagRideChanged = true;
								} else {
									// Ignition has just turned on: this item and state become the
									// reference for the next ignition-off, replacing any earlier
									// pair.
									extMatchingIgnOnItem = retObj; // store item for update in this SL session
									extMatchingIgnOnState = extState; // update flag only for NEW items!
									// If the basic Create has just stored this same point as the
									// pending stop, it is dropped, so the ignition-on point is not
									// also used as a standstill start.
									if( extPrevVehicleStopItem != null && extPrevVehicleStopItem.GPSTime == retObj.GPSTime ) {
										// ignore the short stop while ignition on later at CAN tacho computation!
										extPrevVehicleStopItem = null;
									}
								}
								// Same event mapping as for SXMxx, applied after the ignition-on
								// bookkeeping.
								if (extTrackItemEvent == TrackItemEvent.EC_CHANGE)
									extTrackItemEvent = TrackItemEvent.RIDE_BEGIN_END_EC_CHANGE;
								else if (extTrackItemEvent == TrackItemEvent.LONG_STANDING_WITH_IGNITION)
									extTrackItemEvent = TrackItemEvent.RIDE_BEGIN_END_LONG_STANDING_WITH_IGNITION;
								else
									extTrackItemEvent = TrackItemEvent.RIDE_BEGIN_END;

							} else {
								if( originalIgnitionState ) {
									flagRideChanged = true;
								}
							}
							// At ride end the pending stop is cleared, so a standstill cannot span
							// two rides.
							if( flagRideChanged ) {
								// do not use to compute the CAN fuel consumption => change prev stop to 0:
								extPrevVehicleStopItem = null;
								ILevelWatchedDeviceState tn1s = extMatchingIgnOnState as ILevelWatchedDeviceState;
								// The stored state must be a Level state with both CAN totals
								// present at both ends; if no ignition-on was seen, nothing is
								// computed.
								if (tn1s != null && tn1s.CAN.CAN_FuelConsumptionTotalMl != null && tn1s.CAN.CAN_TachoM != null && levelState.CAN.CAN_FuelConsumptionTotalMl != null && levelState.CAN.CAN_TachoM != null) {
                                    Int64 tn1sCAN_TachoM = tn1s.CAN.CAN_TachoM.Value;
                                    // Distance is the difference of the two tacho readings, held
                                    // as a double for the division below.
                                    double delTach = levelState.CAN.CAN_TachoM.Value - tn1sCAN_TachoM;
									// Only a positive distance is used, which keeps the divisor
									// away from zero and ignores a reading that went backwards.
									if (delTach > 0) {
                                        long delFC = levelState.CAN.CAN_FuelConsumptionTotalMl.Value - tn1s.CAN.CAN_FuelConsumptionTotalMl.Value;
                                        // Fuel delta over 1000 divided by distance delta over
                                        // 100000; a fuel delta of 15000 and a distance delta of
                                        // 200000 give (15000 / 1000) / (200000 / 100000) = 15 / 2
                                        // = 7.5.
                                        double cANFuelConsumptionAverageL100km = ((double)delFC / 1000) / (delTach / 100000.0);
                                        if( retObj != null ) {
											retObj.CANFuelConsumptionAverageL100km = cANFuelConsumptionAverageL100km;
										}
										// The stored ignition-on item is updated after it was
										// created, so the ride average appears on both ends of the
										// ride.
										if( extMatchingIgnOnItem != null ) {
											extMatchingIgnOnItem.CANFuelConsumptionAverageL100km = cANFuelConsumptionAverageL100km;
										}
									}
								}
							}
							break;
						// The basic Create never produces LONG_STANDING_WITH_IGNITION for this
						// type, so only the EC_CHANGE mapping is needed here.
						case WatchedDeviceType.Cytedor:
							CytedorWatchedDeviceConfig cytedorCfg = extConfig as CytedorWatchedDeviceConfig;
							ICytedorWatchedDeviceState cytedorState = extState as ICytedorWatchedDeviceState;
							retObj.PushpinImage = pushpinImageFactory.GetTrackItemPushpinImageRecorderIgnitionOnOrOff(
								(cytedorState.In2Active && cytedorCfg.In2IsEngineCounter) ||
								(cytedorState.In3Active && cytedorCfg.In3IsEngineCounter));
							if (extTrackItemEvent == TrackItemEvent.EC_CHANGE)
								extTrackItemEvent = TrackItemEvent.RIDE_BEGIN_END_EC_CHANGE;
							else
								extTrackItemEvent = TrackItemEvent.RIDE_BEGIN_END;
							if (extAddInfoFlagsToMap)
							{
								if (retObj.FlagText != null)
									retObj.FlagText += "-";
								retObj.FlagText += Catalog.TrackFlag_RideBeginOrEnd;
								retObj.FlagBackground = pushpinImageFactory.GetTrackItemFlagBackColor_RideBeginOrEnd();
								retObj.FlagForeground = pushpinImageFactory.GetTrackItemFlagForeColor_RideBeginOrEnd();
							}
							break;
						case WatchedDeviceType.Galt_MultiFlex_jt_RudimentarGPS:
						case WatchedDeviceType.Galt_MultiFlex_jt_GPS:
							// Mirrors the LevelGC_072 ride handling with the universal state's
							// nullable inputs 2 to 10.
							UniversalWatchedDeviceConfig universalCfg = extConfig as UniversalWatchedDeviceConfig;
							IUniversalWatchedDeviceState universalState = extState as IUniversalWatchedDeviceState;
							bool flagRideChanged2 = false;
							if (retObj != null)
							{
								// A null input counts as inactive, just as in
								// PreprocessEngineCounter.
								retObj.PushpinImage = pushpinImageFactory.GetTrackItemPushpinImageRecorderIgnitionOnOrOff(
									(universalState.IO.In2Active != null && universalState.IO.In2Active.Value && universalCfg.In2IsEngineCounter) ||
									(universalState.IO.In3Active != null && universalState.IO.In3Active.Value && universalCfg.In3IsEngineCounter) ||
									(universalState.IO.In4Active != null && universalState.IO.In4Active.Value && universalCfg.In4IsEngineCounter) ||
									(universalState.IO.In5Active != null && universalState.IO.In5Active.Value && universalCfg.In5IsEngineCounter) ||
									(universalState.IO.In6Active != null && universalState.IO.In6Active.Value && universalCfg.In6IsEngineCounter) ||
									(universalState.IO.In7Active != null && universalState.IO.In7Active.Value && universalCfg.In7IsEngineCounter) ||
									(universalState.IO.In8Active != null && universalState.IO.In8Active.Value && universalCfg.In8IsEngineCounter) ||
									(universalState.IO.In9Active != null && universalState.IO.In9Active.Value && universalCfg.In9IsEngineCounter) ||
									(universalState.IO.In10Active != null && universalState.IO.In10Active.Value && universalCfg.In10IsEngineCounter));
								retObj.MustBeVisible = true;
								if (extAddInfoFlagsToMap)
								{
									if (retObj.FlagText != null)
										retObj.FlagText += "-";
									retObj.FlagText += Catalog.TrackFlag_RideBeginOrEnd;
									retObj.FlagBackground = pushpinImageFactory.GetTrackItemFlagBackColor_RideBeginOrEnd();
									retObj.FlagForeground = pushpinImageFactory.GetTrackItemFlagForeColor_RideBeginOrEnd();
								}
								// Previous ignition on means this point ends a ride and triggers
								// the fuel average below.
								if (originalIgnitionState)
								{
									flagRideChanged2 = true;
								}
								else
								{
									// Ignition-on point: stored as the reference pair for the next
									// ignition-off on this device.
									extMatchingIgnOnItem = retObj; // store item for update in this SL session
									extMatchingIgnOnState = extState; // update flag only for NEW items!
									if (extPrevVehicleStopItem != null && extPrevVehicleStopItem.GPSTime == retObj.GPSTime)
									{
										// ignore the short stop while ignition on later at CAN tacho computation!
										extPrevVehicleStopItem = null;
									}
								}
								if (extTrackItemEvent == TrackItemEvent.EC_CHANGE)
									extTrackItemEvent = TrackItemEvent.RIDE_BEGIN_END_EC_CHANGE;
								else if (extTrackItemEvent == TrackItemEvent.LONG_STANDING_WITH_IGNITION)
									extTrackItemEvent = TrackItemEvent.RIDE_BEGIN_END_LONG_STANDING_WITH_IGNITION;
								else
									extTrackItemEvent = TrackItemEvent.RIDE_BEGIN_END;

							}
							else
							{
								if (originalIgnitionState)
								{
									flagRideChanged2 = true;
								}
							}
							// At ride end the pending stop is cleared and the fuel average is
							// computed from the stored ignition-on state.
							if (flagRideChanged2)
							{
								// do not use to compute the CAN fuel consumption => change prev stop to 0:
								extPrevVehicleStopItem = null;
								IUniversalWatchedDeviceState tn1s = extMatchingIgnOnState as IUniversalWatchedDeviceState;
								// Each CAN value here is a wrapper whose own Value is nullable,
								// hence the null checks on Value and the Value.Value reads.
								if (tn1s != null && tn1s.CAN_FuelConsumptionTotalMl.Value != null && tn1s.CAN_TachoM.Value != null && universalState.CAN_FuelConsumptionTotalMl.Value != null && universalState.CAN_TachoM.Value != null)
								{
                                    // The same arithmetic as the Level path: the tacho difference
                                    // as a double, then fuel difference over 1000 divided by
                                    // distance over 100000.
                                    long tn1sCAN_TachoM = tn1s.CAN_TachoM.Value.Value;
                                    double delTach = universalState.CAN_TachoM.Value.Value - tn1sCAN_TachoM;
									if (delTach > 0)
									{
                                        long delFC = universalState.CAN_FuelConsumptionTotalMl.Value.Value - tn1s.CAN_FuelConsumptionTotalMl.Value.Value;
                                        // For example, a fuel delta of 6000 over a distance delta
                                        // of 100000 gives 6 / 1 = 6.0.
                                        double cANFuelConsumptionAverageL100km = ((double)delFC / 1000) / (delTach / 100000.0);
                                        if (retObj != null)
                                        {
											retObj.CANFuelConsumptionAverageL100km = cANFuelConsumptionAverageL100km;
										}
										if (extMatchingIgnOnItem != null)
										{
											extMatchingIgnOnItem.CANFuelConsumptionAverageL100km = cANFuelConsumptionAverageL100km;
										}
									}
								}
							}
							break;
					}
					// The branch runs only when the previous and current ignition differ, so the
					// negated previous value equals the current ignition.
					retObj.IgnitionOn = !originalIgnitionState;
				}
			}

			// Without an ignition change the item is returned exactly as the basic Create built
			// it.
			return retObj;
		}

	}
}
