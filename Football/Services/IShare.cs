/*
 * Contract for sharing text and opening a URL; callers resolve it through DependencyService.
 */
namespace Football.Services
{
	public interface IShare
	{
		void ShareText(string text);
		void LaunchBrowser(string url);
	}
}
