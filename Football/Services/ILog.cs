/*
 * Logging contract for messages and exceptions; callers resolve it through DependencyService.
 */
namespace Football.Services
{
	public interface ILog
	{
		void LogMessage(string message);
		void LogException(System.Exception ex);
	}
}
