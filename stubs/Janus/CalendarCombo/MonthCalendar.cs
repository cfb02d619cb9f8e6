// Stand-in for the Janus CalendarCombo, written for this project: the drop-down calendar of a
// CalendarCombo, a MonthCalendar whose settings the designer code sets.
namespace Janus.Windows.CalendarCombo
{
	public class MonthCalendar : System.Windows.Forms.MonthCalendar
	{
	}
}
