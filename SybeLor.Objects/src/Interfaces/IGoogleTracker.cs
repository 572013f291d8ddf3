/*
 * Contract for recording page views, categorized events with an integer value, and exceptions
 * flagged fatal or not.
 */
using System;

namespace SybeLor.Objects.Interfaces
{
    public interface IGoogleTracker
    {
        void TrackPageView(string pageName);
        void TrackEvent(string category, string action, string label, int value);
        void SendException(Exception exception, bool isFatal);
    }
}
