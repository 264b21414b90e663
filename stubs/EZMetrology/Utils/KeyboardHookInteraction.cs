// Stand-in for the maker's library (EZMetrology): kiosk mode switches. The real one hooks the Windows shell; this
// stand-in does not touch the operating system and only keeps what was asked.
namespace EZMetrology.Utils
{
	public class KeyboardHookInteraction
	{
		public bool IsTaskSwitchingDisabled { get; private set; }
		public bool IsTaskBarHidden { get; private set; }

		public void DisableTaskSwitching() => IsTaskSwitchingDisabled = true;
		public void EnableTaskSwitching() => IsTaskSwitchingDisabled = false;
		public void HideTaskBarAndStartButton() => IsTaskBarHidden = true;
		public void ShowTaskBarAndStartButton() => IsTaskBarHidden = false;
	}
}
