/*
 * Analytics contract for named actions and states, each with an untyped dictionary that may be
 * null.
 */
using System.Collections;

namespace Football.Services
{
	public interface ITrackAnalytics
	{
		void TrackAction(string action, IDictionary data);
		void TrackState(string state, IDictionary data);
	}
}
