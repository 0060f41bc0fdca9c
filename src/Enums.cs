/*
 * Named integer options: a phone type format, a GUI mode and a call list filter.
 */
namespace FritzBox
{
	public enum PhoneTypeFormat {
		Display = 0,
		XML = 1
	}

	public enum GUIMode {
		CallList = 0,
		VoiceBox = 1,
		PhoneBook = 2
	}

  enum CallListFilter
  {
    All = 0,
    Incoming = 1,
    Outgoing = 2,
    Unanswered = 3
  }
}
