/*
 * Keeps per-day device state archives for one device in memory and fetches missing days from a
 * server, one request at a time. GetDayData records the day to draw and calls PrepareDayData.
 * PrepareDayData trims the cache around that day, rebuilds the request queue for the requested,
 * next and previous days and, if needed, sends the first queued request. onGetDataFromServer is
 * subscribed in the constructor; it frees the pending slot, sends the next queued request, caches
 * non-empty results and raises OnDayDataLoaded for the drawn day. All shared state is guarded by
 * syncObj, a reentrant Monitor lock, so nested calls on one thread do not block.
 */
using DanielVaughan.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.View;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Utils.SilverlightMap;
using Ixrazo.Utils.SysSIL;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
	 /// <summary>
	/// класс ООП - кэш для работы с данными 
	/// </summary>
	public class MapDayDataCache : IMapDayDataCache, IDisposable
	{
		#region PrivateStructures ...
		#endregion PrivateStructures ...
		 
		//------------------

		#region Fields (6) 

		private IClientViewModelServices clientServices;
		private ISilViewModelGuiServices clientGuiServices;
		private ILog log;
		/// <summary>
		/// Date of the day to be drawn. GetDayData sets it and CancelPendingGetDayData clears it;
		/// server answers raise OnDayDataLoaded only when their day matches it.
		/// </summary>
		private DateTime? _requestedDateForDrawInMap = null;
		/// <summary>
		/// Each accessor takes syncObj itself. Monitor is reentrant, so these accessors can also be
		/// used inside blocks that already hold syncObj.
		/// </summary>
		private DateTime? requestedDateForDrawInMap
		{
			get
			{
				bool lockTaken = false;
				DateTime? retDateTime = null;
				try
				{
					System.Threading.Monitor.Enter(syncObj, ref lockTaken);
					retDateTime = _requestedDateForDrawInMap;
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(syncObj);
					}
				}
				return retDateTime;
			}
			set
			{
				bool lockTaken = false;
				try
				{
					System.Threading.Monitor.Enter(syncObj, ref lockTaken);
					_requestedDateForDrawInMap = value;
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(syncObj);
					}
				}
			}
		}

		/// <summary>
		/// Device whose days are cached. When PrepareDayData is given a different device, it
		/// empties the cache before storing the new one.
		/// </summary>
		private Guid? _requetedDeviceID = null;
		private Guid? requetedDeviceID
		{
			get
			{
				bool lockTaken = false;
				Guid? retReportDeviceID = null;
				try
				{
					System.Threading.Monitor.Enter(syncObj, ref lockTaken);
					retReportDeviceID = _requetedDeviceID;
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(syncObj);
					}
				}
				return retReportDeviceID;
			}
			set
			{
				bool lockTaken = false;
				try
				{
					System.Threading.Monitor.Enter(syncObj, ref lockTaken);
					_requetedDeviceID = value;
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(syncObj);
					}
				}
			}
		}

		/// <summary>
		/// Only non-empty server results are added. A day that came back empty, failed or was
		/// cancelled stays uncached and is requested again on the next call.
		/// </summary>
		private List<Tuple<System.DateTime, WatchedDeviceStateArchive[]>> _dataCache;
		/// <summary>
		/// Collection, that holds received devices states data and it's time stamps.
		/// </summary>
		public virtual List<Tuple<System.DateTime, WatchedDeviceStateArchive[]>> dataCache
		{
			get
			{
				bool lockTaken = false;
				List<Tuple<System.DateTime, WatchedDeviceStateArchive[]>> localRet = null;
				try
				{
					System.Threading.Monitor.Enter(syncObj, ref lockTaken);
					localRet = _dataCache;
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(syncObj);
					}
				}
				return localRet;
			}
			set
			{
				bool lockTaken = false;
				try
				{
					System.Threading.Monitor.Enter(syncObj, ref lockTaken);
					_dataCache = value;
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(syncObj);
					}
				}
			}
		}

		/// <summary>
		/// Request now at the server, shaped as (request id, (device id, day)), or null when none
		/// is outstanding. Only an answer carrying this request id clears it.
		/// </summary>
		Tuple<Guid, Tuple<Guid, System.DateTime>> _pendingRequest;
		public virtual Tuple<Guid, Tuple<Guid, System.DateTime>> pendingRequest
		{
			get
			{
				bool lockTaken = false;
				Tuple<Guid, Tuple<Guid, System.DateTime>> localRet = null;
				try
				{
					System.Threading.Monitor.Enter(syncObj, ref lockTaken);
					localRet = _pendingRequest;
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(syncObj);
					}
				}
				return localRet;
			}
			set
			{
				bool lockTaken = false;
				try
				{
					System.Threading.Monitor.Enter(syncObj, ref lockTaken);
					_pendingRequest = value;
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(syncObj);
					}
				}
			}
		}
		/// <summary>
		/// Requests waiting to be sent, in the same shape as pendingRequest. They are sent from
		/// index 0 whenever the pending slot is free or must be replaced.
		/// </summary>
		private List<Tuple<Guid, Tuple<Guid, System.DateTime>>> _requestsQueue;
		public virtual List<Tuple<Guid, Tuple<Guid, System.DateTime>>> requestsQueue
		{
			get
			{
				bool lockTaken = false;
				List<Tuple<Guid, Tuple<Guid, System.DateTime>>> localRequestsQueue = null;
				try
				{
					System.Threading.Monitor.Enter(syncObj, ref lockTaken);
					localRequestsQueue = _requestsQueue;
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(syncObj);
					}
				}
				return localRequestsQueue;
			}
			set
			{
				bool lockTaken = false;
				try
				{
					System.Threading.Monitor.Enter(syncObj, ref lockTaken);
					_requestsQueue = value;
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(syncObj);
					}
				}
			}
		}
		/// <summary>
		/// Handlers receive the device, the day, its states (an empty array when there are none),
		/// the error and the cancelled flag.
		/// </summary>
		private Action<Guid, System.DateTime, WatchedDeviceStateArchive[], Exception, bool> _onDayDataLoaded;
		private bool alreadyDisposed;

		#endregion Fields 

		#region Constructors (1) 
		/// <summary>
		/// One lock for every field above, the handler list and all methods below.
		/// </summary>
		private object syncObj = new object();
		/// <summary>
		/// Rejects null dependencies, starts with an empty cache and queue and no pending request,
		/// then subscribes to the server's completion event. Dispose removes that subscription.
		/// </summary>
		public MapDayDataCache(IClientViewModelServices extClientServices
						  , ISilViewModelGuiServices extClientGuiServices
						  , ILog extLog)
		{
			if (extClientServices == null)
			{
				throw new ArgumentNullException("extClientServices");
			}
			if (extClientGuiServices == null)
			{
				throw new ArgumentNullException("extClientGuiServices");
			}
			if (extLog == null)
			{
				throw new ArgumentNullException("extLog");
			}
			this.clientServices = extClientServices;
			this.clientGuiServices = extClientGuiServices;

			this.log = extLog;
			this.dataCache = new List<Tuple<System.DateTime, WatchedDeviceStateArchive[]>>();
			this.pendingRequest = null;
			this.requestsQueue = new List<Tuple<Guid, Tuple<Guid, System.DateTime>>>();
			this.clientServices.Server.GetDeviceStatesArchiveCompleted += this.onGetDataFromServer;
		}

		#endregion Constructors 

		//------------------

		#region Events (1) 

		public event Action<Guid, System.DateTime, WatchedDeviceStateArchive[], Exception, bool> OnDayDataLoaded
		{
			// Handlers are added and removed under syncObj, the same lock RaiseOnDayDataLoaded
			// holds while invoking them.
			add
			{
				bool lockTaken = false;
				try
				{
					System.Threading.Monitor.Enter(syncObj, ref lockTaken);
					_onDayDataLoaded += value;
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(syncObj);
					}
				}
			}
			remove
			{
				bool lockTaken = false;
				try
				{
					System.Threading.Monitor.Enter(syncObj, ref lockTaken);
					_onDayDataLoaded -= value;
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(syncObj);
					}
				}
			}
		}

		#endregion Events 

		#region Methods (4) 

		// Public Methods (3) 

		/// <summary>
		/// will draw track object only, when received device state archive
		/// </summary>
		/// <param name="extDeviceID"></param>
		/// <param name="extDayReportDate"></param>
		/// <param name="extPrevDayForPrecache"></param>
		/// <param name="extNextDayforPrecache"></param>
		public void GetDayData(Guid extDeviceID, System.DateTime extDayReportDate, DateTime? extPrevDayForPrecache, DateTime? extNextDayforPrecache)
		{
				// The lock is held for the whole call, so the day set here, the queue built by
				// PrepareDayData and the cache lookup are seen together. PrepareDayData re-enters
				// the same lock on this thread.
				bool lockTaken = false;
				try
				{
					System.Threading.Monitor.Enter(syncObj, ref lockTaken);

					//базовые настройки
					this.requestedDateForDrawInMap = extDayReportDate.Date;
					//если для даты существует отчет, возвращаем его
					PrepareDayData(extDeviceID, extDayReportDate, extPrevDayForPrecache, extNextDayforPrecache);

					// If the day is already cached, listeners get it at once with no error and not
					// cancelled. Otherwise the event comes later from onGetDataFromServer.
					Tuple<DateTime, WatchedDeviceStateArchive[]> dqDaysWithMyDate = this.dataCache.Where(d => d.Item1.Date == requestedDateForDrawInMap.Value.Date).FirstOrDefault();

					if (dqDaysWithMyDate != null)
					{
						RaiseOnDayDataLoaded(extDeviceID, dqDaysWithMyDate.Item1, dqDaysWithMyDate.Item2, null, false);
					}

				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(syncObj);
					}
				}

		}

		/// <summary>
		/// Trims the cache around the requested day and queues server requests for the requested, next and previous days that are not cached yet.
		/// </summary>
		/// <param name="extDeviceID"></param>
		/// <param name="extDayReportDate"></param>
		/// <param name="extPrevDayForPrecache"></param>
		/// <param name="extNextDayforPrecache"></param>
		public void PrepareDayData(Guid extDeviceID, DateTime extDayReportDate, DateTime? extPrevDayForPrecache, DateTime? extNextDayforPrecache)
		{
			// A public entry point too. When called directly, it compares queued requests against
			// requestedDateForDrawInMap, which may be a different day from extDayReportDate.
			lock (syncObj)
			{
				// Cached days belong to a single device. The first call finds null here and clears
				// the still-empty list.
				if (this.requetedDeviceID != extDeviceID)
				{
					this.dataCache.Clear();
				}
				this.requetedDeviceID = extDeviceID;

				// Keeps at most the two nearest days on each side. Example: with days 1 to 10
				// cached and day 5 requested, prevDays is 4,3,2,1 and nextDays is 6,7,8,9,10; days
				// 4, 3, 5, 6 and 7 remain.
				Tuple<DateTime, WatchedDeviceStateArchive[]>[] prevDays = this.dataCache.Where(d => d.Item1.Date < extDayReportDate.Date).OrderByDescending(d => d.Item1).ToArray();
				Tuple<DateTime, WatchedDeviceStateArchive[]>[] nextDays = this.dataCache.Where(d => d.Item1.Date > extDayReportDate.Date).OrderBy(d => d.Item1).ToArray();
				//чистим кеш
				for (int i = 2; i < prevDays.Length; i++)
				{
					this.dataCache.Remove(prevDays[i]);
				}
				for (int i = 2; i < nextDays.Length; i++)
				{
					this.dataCache.Remove(nextDays[i]);
				}

				//проверим кеш в памяти, и запросим не достающие 3 дня
				List<Tuple<Guid, Tuple<Guid, System.DateTime>>> dqListAllRequests = new List<Tuple<Guid, Tuple<Guid, DateTime>>>();
				Tuple<DateTime, WatchedDeviceStateArchive[]> dqDaysWithMyDate = this.dataCache.Where(d => d.Item1.Date == extDayReportDate.Date).FirstOrDefault();
				if (dqDaysWithMyDate == null)
				{
					dqListAllRequests.Add(new Tuple<Guid, Tuple<Guid, DateTime>>(Guid.NewGuid(), new Tuple<Guid, DateTime>(extDeviceID, extDayReportDate.Date)));
				}
				//следующий день
				if (extNextDayforPrecache != null)
				{
					dqDaysWithMyDate = this.dataCache.Where(d => d.Item1.Date == extNextDayforPrecache.Value.Date).FirstOrDefault();
					if (dqDaysWithMyDate == null)
					{
						dqListAllRequests.Add(new Tuple<Guid, Tuple<Guid, DateTime>>(Guid.NewGuid(), new Tuple<Guid, DateTime>(extDeviceID, extNextDayforPrecache.Value.Date)));
					}
				}

				//предыдущий день
				if (extPrevDayForPrecache != null)
				{
					dqDaysWithMyDate = this.dataCache.Where(d => d.Item1.Date == extPrevDayForPrecache.Value.Date).FirstOrDefault();
					if (dqDaysWithMyDate == null)
					{
						dqListAllRequests.Add(new Tuple<Guid, Tuple<Guid, DateTime>>(Guid.NewGuid(), new Tuple<Guid, DateTime>(extDeviceID, extPrevDayForPrecache.Value.Date)));
					}
				}

				//удаление
				Tuple<Guid, Tuple<Guid, DateTime>> dqExistRequest = null;
				// Finds a request for the drawn day and device that already exists, in the queue
				// or pending. That request is kept with its id instead of sending a duplicate.
				if (this.requestedDateForDrawInMap != null)
				{
					dqExistRequest = this.requestsQueue.Where(pr => pr.Item2.Item1 == extDeviceID && pr.Item2.Item2.Date == this.requestedDateForDrawInMap.Value).FirstOrDefault();
					if (dqExistRequest == null && this.pendingRequest != null && this.pendingRequest.Item2.Item1 == extDeviceID)
					{
						DateTime requstDateTime = this.pendingRequest.Item2.Item2;
						if (requstDateTime.Date == this.requestedDateForDrawInMap.Value.Date)
						{
							dqExistRequest = this.pendingRequest;
						}
					}
				}
				// The queue is rebuilt from scratch, so requests queued for earlier selections are
				// dropped. The existing request goes to the front, and new requests for its day
				// are removed.
				this.requestsQueue.Clear();
				if (dqExistRequest != null)
				{
					this.requestsQueue.Add(dqExistRequest);
					dqListAllRequests.RemoveAll(r => r.Item2.Item1 == dqExistRequest.Item2.Item1 && r.Item2.Item2.Date == dqExistRequest.Item2.Item2.Date);
				}
				this.requestsQueue.AddRange(dqListAllRequests);



				//добавить наконец-то запросы на дни
				if (this.requestsQueue.Count > 0)
				{
					// Example: day 5 is pending and days 4, 5 and 6 are uncached. The queue
					// becomes [pending 5, new 6, new 4]. The head matches the pending request, so
					// the else branch removes day 5 from the queue, leaving [6, 4], and the
					// pending request continues.
					if (this.pendingRequest != null)
					{
						if (this.pendingRequest.Item2.Item1 != this.requestsQueue[0].Item2.Item1 || this.pendingRequest.Item2.Item2.Date != this.requestsQueue[0].Item2.Item2.Date)
						{

							// If the pending request is for another device or day, the queue head
							// replaces it. The old id is sent in extRequestIDsForCancel so the
							// server can drop it.
							Tuple<Guid, Tuple<Guid, DateTime>> dqFirstRequest = this.requestsQueue[0];
							Guid[] requestsToCancelArr = new Guid[] { this.pendingRequest.Item1 };
							this.requestsQueue.RemoveAt(0);
							this.pendingRequest = dqFirstRequest;
							// Covers the whole day, from midnight to 23:59:59.999. The request
							// tuple travels as user state so the completion handler can tell which
							// request answered.
							this.clientServices.Server.GetDeviceStatesArchiveAsync(extDeviceId: extDeviceID
																				 , extDataBegin: dqFirstRequest.Item2.Item2.Date
																				 , extDataEnd: dqFirstRequest.Item2.Item2.Date.Add(new TimeSpan(0, 23, 59, 59, 999))
																				 , extRequestID: dqFirstRequest.Item1
																				 , extRequestIDsForCancel: requestsToCancelArr
																				 , extUserState: dqFirstRequest);
						}
						else
						{
							Tuple<Guid, Tuple<Guid, DateTime>>[] dqRequestsToRemove = this.requestsQueue.Where(r => r.Item2.Item1 == this.pendingRequest.Item2.Item1 && r.Item2.Item2.Date == this.pendingRequest.Item2.Item2.Date).ToArray();
							foreach (Tuple<Guid, Tuple<Guid, DateTime>> dqToRem in dqRequestsToRemove)
							{
								this.requestsQueue.Remove(dqToRem);
							}
						}
					}
					else
					{
						// With nothing pending, the head is sent with no ids to cancel.
						Tuple<Guid, Tuple<Guid, DateTime>> dqFirstRequest = this.requestsQueue[0];
						this.requestsQueue.RemoveAt(0);
						this.pendingRequest = dqFirstRequest;
						this.clientServices.Server.GetDeviceStatesArchiveAsync(extDeviceId: extDeviceID
																				, extDataBegin: dqFirstRequest.Item2.Item2.Date
																				, extDataEnd: dqFirstRequest.Item2.Item2.Date.Add(new TimeSpan(0, 23, 59, 59, 999))
																				, extRequestID: dqFirstRequest.Item1
																				, extRequestIDsForCancel: new Guid[0]
																				, extUserState: dqFirstRequest);
					}
				}
			}
		}

		public void CancelPendingGetDayData(Guid extDayReportDeviceID, System.DateTime extDay)
		{
			// The day is no longer to be drawn (its late answer is still cached); listeners hear
			// of the cancel with an empty array. The queue, the pending request and the server
			// are not touched.
			this.requestedDateForDrawInMap = null;
			RaiseOnDayDataLoaded(extDayReportDeviceID, extDay, new Ixrazo.Control.Interface.MILAVIK.WatchedDeviceStateArchive[0], null, true);
		}

		// Private Methods (2) 

		private void onGetDataFromServer(object extSender, GetDeviceStatesArchiveCompletedEventArgs e)
		{

			// Runs when the server proxy completes a request, holding syncObj throughout. The
			// inner catch logs any exception, so none leaves this handler.
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(syncObj, ref lockTaken);
				try
				{
					Tuple<Guid, Tuple<Guid, DateTime>> dqUserState = e.UserState as Tuple<Guid, Tuple<Guid, DateTime>>;
					if (dqUserState != null)
					{
						// Only the answer for the current pending request frees the slot. Late
						// answers for replaced requests leave the newer pending request alone.
						if (dqUserState.Item1 == (this.pendingRequest != null ? this.pendingRequest.Item1 : System.Guid.Empty))
						{
							this.pendingRequest = null;
						}

						//запустим следующий в очереди, если текущий закончен 
						if (this.pendingRequest == null && this.requestsQueue.Count > 0)
						{
							Tuple<Guid, Tuple<Guid, DateTime>> dqFirstRequest = this.requestsQueue[0];
							this.requestsQueue.RemoveAt(0);
							this.pendingRequest = dqFirstRequest;
							// Uses the device stored in the queued request, not the one in
							// requetedDeviceID.
							this.clientServices.Server.GetDeviceStatesArchiveAsync(extDeviceId: dqFirstRequest.Item2.Item1
																				 , extDataBegin: dqFirstRequest.Item2.Item2.Date
																				 , extDataEnd: dqFirstRequest.Item2.Item2.Date.Add(new TimeSpan(0, 23, 59, 59, 999))
																				 , extRequestID: dqFirstRequest.Item1
																				 , extRequestIDsForCancel: new Guid[0]
																				 , extUserState: dqFirstRequest);
						}

						// Answers are cached or reported only for the current device. Those for
						// any other device are logged and dropped.
						if (this.requetedDeviceID != null)
						{
							//рисуем на карте, если то, что получен с сервера совпадает с данными, что показываем
							if (dqUserState.Item2.Item1 == this.requetedDeviceID.Value)
							{
								// Failed or cancelled answers are treated like empty ones: they
								// are not cached.
								WatchedDeviceStateArchive[] allMovementData = (e.Error == null && !e.Cancelled) ? e.Result : null;
								if (allMovementData != null && allMovementData.Length > 0)
								{
									// Cached even when this is not the drawn day, so neighbouring
									// days are ready. An answer for a replaced request is still
									// cached if it arrives.
									this.dataCache.Add(new Tuple<DateTime, WatchedDeviceStateArchive[]>(dqUserState.Item2.Item2.Date, allMovementData));
								}
								// When no day is to be drawn, the day is compared against
								// DateTime.MinValue instead.
								if (dqUserState.Item2.Item2.Date == (this.requestedDateForDrawInMap.HasValue ? this.requestedDateForDrawInMap.Value.Date : DateTime.MinValue))
								{
									if (allMovementData != null && allMovementData.Length > 0)
									{
										RaiseOnDayDataLoaded(this.requetedDeviceID.Value, this.requestedDateForDrawInMap.Value.Date, allMovementData, e.Error, e.Cancelled);
									}
									else
									{
										// Listeners get an empty array rather than null, with the
										// error and cancelled flags passed on. This lets them tell
										// a failure from a day without data.
										RaiseOnDayDataLoaded(this.requetedDeviceID.Value, this.requestedDateForDrawInMap.Value.Date, new WatchedDeviceStateArchive[0], e.Error, e.Cancelled);
									}
								}
							}
							else
							{
								this.log.ErrorFormat("Device in dave from server: {0} doesn't match requested device: {1}", dqUserState.Item2.Item1, this.requetedDeviceID.Value);
							}
						}
						else
						{
							this.log.Error("No data requested from server");
						}
					}
					else
					{
						this.log.ErrorFormat("User state isn't Tuple<Guid, DateTime>, but: {0}", e.UserState != null ? e.UserState.GetType() : null);
					}
				}
				catch (Exception outEx)
				{
					log.Error("onGetDataFromServer EXCEPTION", outEx);
				}
			}
			finally 
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(syncObj);
				}
			}
		}

		/// <summary>
		/// Handlers run on the calling thread while syncObj is held, so they can call back into
		/// this class on that thread. An exception from a handler stops later handlers in the list
		/// and is logged, not rethrown.
		/// </summary>
		private void RaiseOnDayDataLoaded(Guid extDeviceID, System.DateTime extDay, WatchedDeviceStateArchive[] extData, Exception extException, bool extCancel)
		{
			try
			{
				bool lockTaken = false;
				Action<Guid, DateTime, WatchedDeviceStateArchive[], Exception, bool> localEventOnDay = null;
				try
				{
					System.Threading.Monitor.Enter(syncObj, ref lockTaken);
					localEventOnDay = this._onDayDataLoaded;

					if (localEventOnDay != null)
					{
						this._onDayDataLoaded(extDeviceID, extDay, extData, extException, extCancel);
					}
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(syncObj);
					}
				}
			}
			catch (Exception e)
			{
				log.Error("RaiseOnDayDataLoaded EXCEPTION", e);
			}
		}

		#endregion Methods 
		
		#region IDisposable
		
		/// <summary>
		/// Runs only if Dispose was never called, and removes the server subscription.
		/// </summary>
		~MapDayDataCache()
		{
			this.Dispose(false);
		}

		/// <summary>
		/// освобождение памяти из под клиентской части в VM
		/// </summary>
		private void Dispose(bool extDisposing)
		{
			// alreadyDisposed makes the unsubscription happen once. Both the finalizer and Dispose
			// do the same work.
			if (!this.alreadyDisposed)
			{
				this.alreadyDisposed = true;
				this.clientServices.Server.GetDeviceStatesArchiveCompleted -= this.onGetDataFromServer;
			}
		}

		/// <summary>
		/// освободить все ресурсы
		/// </summary>
		public void Dispose()
		{
			// After an explicit Dispose, the finalizer has nothing left to do, so it is
			// suppressed.
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		#endregion IDisposable
	}
}
