// Stand-in für das Host-Programm SmartTools: die Schnittstelle, über die der Host ein Plugin bedient.
namespace SmartTools
{
	public interface ISmartTools
	{
		void Initialize(string p_Parameters);
		object ReturnPluginTab();
		void LoadConfig();
		void SaveConfig();
		void UpdateCheck();
		void Options();
		void ShowAboutBox();
		void Cleanup();
	}
}
