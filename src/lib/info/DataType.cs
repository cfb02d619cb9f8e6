namespace lib.info
{
	/// <summary>
	/// Kind of value a control or grid column holds, which decides how its text is parsed and
	/// how a check box maps to the stored value. The designer code names the kinds in several
	/// spellings; each spelling is an alias of one kind.
	/// </summary>
	public enum DataType
	{
		None = 0,
		NONE = None,
		TYPE_NONE = None,
		Object = None,

		String = 1,
		DT_STRING = String,
		Text = String,
		DataString = String,
		strv = String,
		@string = String,

		Char = 2,
		CHAR = Char,

		Int = 3,
		INT = Int,
		Int32 = Int,
		Integer = Int,
		INTEGER = Int,
		DataTypeInt = Int,
		DT_INTEGER = Int,
		TYPE_INT = Int,
		TINYINT = Int,
		UINT = Int,
		INUM = Int,
		IntegerText = Int,

		Decimal = 4,
		DECIMAL = Decimal,
		Numeric = Decimal,
		NUMERIC = Decimal,
		NumericDataType = Decimal,
		Number = Decimal,
		number = Decimal,
		NumberType = Decimal,
		Money = Decimal,
		DB_MONEY = Decimal,
		PERCENTAGE = Decimal,

		Double = 5,
		Float = Double,

		/// <summary>true / false</summary>
		BOOLEAN = 6,
		Bool = BOOLEAN,
		BOOL = BOOLEAN,
		BooleanType = BOOLEAN,
		DT_BOOLEAN = BOOLEAN,

		/// <summary>"Y" / "N"</summary>
		YNType = 7,
		DB_YORN = YNType,
		ynString = YNType,

		/// <summary>1 / 0</summary>
		ONE_ZERO = 8,

		/// <summary>"A" (active) / "I" (inactive)</summary>
		ACTIVE_INDICATOR = 9,

		Date = 10,
		DateType = Date,
		DateDataType = Date,

		DateTime = 11,
		DATE_TIME = DateTime,

		/// <summary>a value mapped through the control's own checked / unchecked values</summary>
		MAPPING = 12
	}
}
