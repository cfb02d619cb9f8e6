// Stand-in written for this project for the StockChartX ActiveX chart (AxSTOCKCHARTXLib): the event classes and delegates.
namespace AxSTOCKCHARTXLib
{
	public delegate void _DStockChartXEvents_MouseMoveEventHandler(object sender, _DStockChartXEvents_MouseMoveEvent e);
	public delegate void _DStockChartXEvents_ItemLeftClickEventHandler(object sender, _DStockChartXEvents_ItemLeftClickEvent e);
	public delegate void _DStockChartXEvents_UserDrawingCompleteEventHandler(object sender, _DStockChartXEvents_UserDrawingCompleteEvent e);
	public delegate void _DStockChartXEvents_PaintEventHandler(object sender, _DStockChartXEvents_PaintEvent e);

	public class _DStockChartXEvents_MouseMoveEvent
	{
		public int x;
		public int y;
		public int button;

		public _DStockChartXEvents_MouseMoveEvent(int a_x, int a_y, int a_button)
		{
			x = a_x;
			y = a_y;
			button = a_button;
		}
	}

	public class _DStockChartXEvents_ItemLeftClickEvent
	{
		public STOCKCHARTXLib.ObjectType objectType;
		public string name;

		public _DStockChartXEvents_ItemLeftClickEvent(STOCKCHARTXLib.ObjectType a_object_type, string a_name)
		{
			objectType = a_object_type;
			name = a_name;
		}
	}

	public class _DStockChartXEvents_UserDrawingCompleteEvent
	{
		public int studyType;
		public string name;

		public _DStockChartXEvents_UserDrawingCompleteEvent(int a_study_type, string a_name)
		{
			studyType = a_study_type;
			name = a_name;
		}
	}

	public class _DStockChartXEvents_PaintEvent
	{
		public int panel;

		public _DStockChartXEvents_PaintEvent(int a_panel)
		{
			panel = a_panel;
		}
	}
}
