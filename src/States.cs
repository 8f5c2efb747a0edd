/*
 * Declares the callback type used when the browser-driven search finishes, and enums that hold
 * search state for channel groups, channels, day parts, weeks and weekdays.
 */
namespace SmartTVSeeker
{
	internal delegate void BrowserFinishedEventHandler();

	internal enum EStateChannelSGRP
	{
		Initial = 0,
		Hauptsender = 215,
		Hauptsender2 = 217,
		Regionalsender = 219,
		Sport = 223,
		Musik = 225,
		News_Info = 227,
		Kids = 229,
		Spartensender = 231,
		Auslandssender = 233,
		Sky = 235
	}

	internal enum EStateChannels
	{
		Initial = 0,
		Hauptsender = 1,
		Hauptsender2 = 2,
		Regionalsender = 3,
		Sport = 4,
		Musik = 5,
		News_Info = 6,
		Kids = 7,
		Spartensender = 8,
		Auslandssender = 9,
		Sky = 10
	}

	internal enum EStateDaytime
	{
		Initial = 0,
		Vormittag = 1,
		Nachmittag = 2,
		Abend = 3,
		Nacht = 4,
		Alle = 5
	}

	internal enum EStateWeek
	{
		/// <summary>
		/// Initial is -1 here, so Diese and Naechste can keep the values 0 and 1.
		/// </summary>
		Initial = -1,
		Diese = 0,
		Naechste = 1
	}

	internal enum EStateWeekday
	{
		Initial = 0,
		Montag = 1,
		Dienstag = 2,
		Mittwoch = 3,
		Donnerstag = 4,
		Freitag = 5,
		Samstag = 6,
		Sonntag = 7
	}
}
