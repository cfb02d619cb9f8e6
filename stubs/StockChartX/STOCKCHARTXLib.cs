// Stand-in written for this project for the StockChartX ActiveX chart (STOCKCHARTXLib): the enumerations the chart screens use.
namespace STOCKCHARTXLib
{
	public enum SeriesType
	{
		stCandleChart = 0,
		stLineChart = 1,
		stStockBarChart = 2,
		stVolumeChart = 3
	}

	public enum ObjectType
	{
		objStaticText = 1,
		objTrendLine = 2,
		objUserTrendLine = 3,
		objHorizontalLine = 4,
		objVerticalLine = 5,
		objIndicatorSeries = 6,
		objRectangle = 7,
		objPlotLine = 8,
		objGannFan = 9,
		objSeries = 10
	}

	public enum Indicator
	{
		orMASimple = 1,
		orMAExponential = 2,
		orMATriangular = 3,
		orMAWeighted = 4,
		orBBBands = 5,
		orPSARPointsAndFigure = 6,
		orRSI = 7,
		orWilliamsR = 8,
		orMACD = 9,
		orPriceROC = 10
	}

	public enum StudyType
	{
		stFibRets = 1,
		stSpeedLines = 2,
		orSpeedLines = 2,
		orGannFan = 3
	}

	public enum MousePointer
	{
		orDefault = 0,
		mpArrow = 1
	}
}
