// Stand-in for the Janus CalendarCombo, written for this project: how the date is shown.
namespace Janus.Windows.CalendarCombo
{
	public enum DateFormat
	{
		Short,
		Long,
		Time,
		DateTime,
		Custom
	}
}
