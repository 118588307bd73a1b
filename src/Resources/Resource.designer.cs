namespace Dune2019AtreidesTracker
{
	public partial class Resource
	{
		public partial class Array
		{
			public const int cards = 0x7f030000;
		}
		public partial class Id
		{
			public const int buttonLoad = 0x7f080000, navigation = 0x7f080001, navigation_settings = 0x7f080002, navigation_tracker = 0x7f080003,
				spinnerCards = 0x7f080004, switchEmoji = 0x7f080005, switchIndividual = 0x7f080006, switchUnknown = 0x7f080007, textCards = 0x7f080008;
		}
		public partial class Layout
		{
			public const int activity_main = 0x7f0b0000, activity_settings = 0x7f0b0001, support_simple_spinner_dropdown_item = 0x7f0b0002;
		}
	}
}
