using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using GooglePlayGames.Native.Events;
using GooglePlayGames.OurUtils;

namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Visibility of an event.
    /// </summary>
    public enum EventVisibility
    {
        /// <summary>
        /// Numbering starts at 1, so default(EventVisibility), which is 0, is neither Hidden nor
        /// Revealed. Code that switches on this enum should handle that value. Per the interface
        /// contract below, hidden events are not reported to the game until they have been
        /// incremented.
        /// </summary>
        Hidden = 1,
        /// <summary>
        /// Values are set explicitly so that adding or reordering members does not shift them.
        /// Anything that casts an int to this enum depends on 1 and 2 staying fixed.
        /// </summary>
        Revealed = 2
    }

    /// <summary>
    /// Public API for accessing Google Play's Events
    /// service.   With this service, you can send events to Google Play, and
    /// the user can view these events' increasing steps (e.g. breaking ten
    /// new high scores).  These events will then be displayed in the games
    /// dashboard.  Clients are notified when a user achieves one or more steps
    /// of unlocking an event (without notification) and when a user reveals an
    /// event.
    /// <p/>
    /// To send an event, simply call the IncrementEvent method on an EventsClient
    /// instance.  This is typically done by calling a singleton :
    /// <code> PlayGamesClientFactory.GetInstance().GetEventsClient().IncrementEvent(ApiClientFactory.Event.event_id); </code>
    /// <p/>
    /// The visibility of an event can be HIDDEN or REVEALED.  Depending on the
    /// visibility of the source event, the event inside of Events can either
    /// be in a HIDDEN or REVEALED visibility.   Games will not be informed of events
    /// that are in the HIDDEN visibility and has not been incremented.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Asynchronously load the state of all events for the currently authenticated
        /// user.
        /// </summary>
        /// <param name="callback">Callback on calling thread when events have loaded.</param>
        void FetchAllEvents(DataSource source, Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Asynchronously load the state of a single event for the currently
        /// authenticated user.
        /// </summary>
        /// <param name="callback">Callback on calling thread when the events with the specified id has loaded.</param>
        /// <param name="eventId">Event identifier.  Can be either a locally unique event identifier or a app
        /// uploaded event identifier. </param>
        void FetchEvent(DataSource source, string eventId, Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Sends progress towards unlocking the specified event (as denoted by the
        /// first argument) to the server. The game should call this every time a
        /// player achieves an increment towards unlocking an event.
        ///
        /// Please use generated constants from
        /// {@code resources/values/ids.xml} for the {@code eventId} parameter.
        /// The constants can be found under "{Event ______ }"</summary>
        /// <param name="eventId">Event identifier.  Can be either locally unique event identifier or
        /// an app uploaded event identifier</param>
        /// <param name="stepsToIncrement">The number of steps to increment, only positive values are legal.</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
