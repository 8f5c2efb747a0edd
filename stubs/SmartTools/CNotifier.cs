// Stand-in für die Klasse CNotifier der Host-Bibliothek: die Statuszeile eines Plugins.
using System.Windows.Forms;

namespace SmartTools
{
	public class CNotifier
	{
		private Label _Label;
		private string _StandbyText, _ActivityText;
		private int _Steps, _Done;

		public CNotifier(Label p_Label, string p_StandbyText)
		{
			_Label = p_Label;
			_StandbyText = p_StandbyText;
			ActivityEnd();
		}

		public void ActivityStart(string p_Text, int p_Steps)
		{
			_ActivityText = p_Text;
			_Steps = p_Steps;
			_Done = 0;
			_Label.Text = p_Text;
		}

		public void ActivityDo()
		{
			_Done++;
			_Label.Text = _ActivityText + " (" + _Done + "/" + _Steps + ")";
		}

		public void ActivityEnd()
		{
			_Label.Text = _StandbyText;
		}

		public void AddMessage(string p_Message)
		{
			_Label.Text = p_Message;
		}
	}
}
