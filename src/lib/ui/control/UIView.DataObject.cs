using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using lib.ui.defines;
using lib.ui.entity;

namespace lib.ui.control
{
	/// <summary>
	/// The entity of a view: its parameters (ep), its data object over its source (dbo) read between Begin
	/// and End or by Read, the check of the values given to its fields (validatorListener) and what the user
	/// is shown of a refused value (dboUIAction).
	/// </summary>
	public partial class UIView
	{
		#region fields
		private string m_dboSource;
		private SQLCommandType m_dboSourceType = SQLCommandType.Table;
		private EntityParameters m_ep;
		private UIDataObject m_dbo;
		private DboUIAction m_dboUIAction;
		#endregion

		/// <summary>A view over the table, view or query a_source (its data object's source).</summary>
		public UIView(string a_source, SQLCommandType a_commandType)
			: this()
		{
			m_dboSource = a_source;
			m_dboSourceType = a_commandType;
		}

		/// <summary>The class the view is made as (the designer writes it).</summary>
		[System.ComponentModel.Browsable(false)]
		public string class_name { get; set; }

		/// <summary>The source of the data object: the named query of the view's table, view or query.</summary>
		protected virtual string dataObjectSource
		{
			get { return m_dboSource; }
		}

		protected EntityParameters ep
		{
			get
			{
				if (m_ep == null)
				{
					m_ep = new EntityParameters();
				}
				return m_ep;
			}
		}

		/// <summary>The view's data object; onDataObjectRead gets its rows after each read.</summary>
		public UIDataObject dbo
		{
			get
			{
				if (m_dbo == null)
				{
					m_dbo = new UIDataObject(delegate { return dataObjectSource; });
					m_dbo.SeekCondition = delegate { return dataObjectSeekCondition; };
					m_dbo.Retrieved += delegate (object sender, EventArgs e) { onDataObjectRead(m_dbo.Table); };
				}
				return m_dbo;
			}
		}

		protected DboUIAction dboUIAction
		{
			get
			{
				if (m_dboUIAction == null)
				{
					m_dboUIAction = new DboUIAction(this);
				}
				return m_dboUIAction;
			}
		}

		/// <summary>Starts a batch of the data object's conditions (a_reset: without those given before).</summary>
		protected void Begin(bool a_reset)
		{
			dbo.begin(a_reset);
		}

		/// <summary>Reads the data object with the batch's conditions.</summary>
		protected void End()
		{
			dbo.end();
		}

		/// <summary>Reads the data object with the entity parameters (a_reset: only those).</summary>
		protected void Read(bool a_reset)
		{
			dbo.read(ep.toParameterRow(), a_reset);
		}

		/// <summary>Writes the data object's changed rows; a_endEdit first ends the edits of the view's grids (a_acceptChanges: the rows are then taken as read).</summary>
		protected void Save(bool a_endEdit, bool a_acceptChanges)
		{
			if (a_endEdit)
			{
				Validate();
			}
			dbo.save(a_acceptChanges);
		}

		/// <summary>The extra WHERE piece of the data object's reads: the seek box of the view's data object grid (UIDboGrid).</summary>
		protected virtual string dataObjectSeekCondition
		{
			get
			{
				UIDboGrid l_grid = findDboGrid(this);
				return l_grid == null ? null : l_grid.SeekAssistTextBox.TextValue;
			}
		}

		private static UIDboGrid findDboGrid(Control a_parent)
		{
			foreach (Control l_control in a_parent.Controls)
			{
				UIDboGrid l_grid = l_control as UIDboGrid ?? findDboGrid(l_control);
				if (l_grid != null)
				{
					return l_grid;
				}
			}
			return null;
		}

		/// <summary>Shows the rows the data object read in the view's data object grids (UIGridLib).</summary>
		protected virtual void onDataObjectRead(DataTable a_rows)
		{
			showInGrids(this, a_rows);
		}

		private static void showInGrids(Control a_parent, DataTable a_rows)
		{
			foreach (Control l_control in a_parent.Controls)
			{
				if (l_control is UIGridLib)
				{
					((UIGridLib)l_control).Source = a_rows;
				}
				showInGrids(l_control, a_rows);
			}
		}

		/// <summary>
		/// The check of a value given to a field: it must be of the type of the data object's column of that
		/// name (when the data object has read and has it); null is taken.
		/// </summary>
		protected string validatorListener(string a_field, object a_value)
		{
			DataTable l_rows = m_dbo == null ? null : m_dbo.Table;
			if (a_value == null || l_rows == null || !l_rows.Columns.Contains(a_field))
			{
				return null;
			}
			try
			{
				Convert.ChangeType(a_value, l_rows.Columns[a_field].DataType, System.Globalization.CultureInfo.InvariantCulture);
				return null;
			}
			catch (Exception l_ex)
			{
				return l_ex.Message;
			}
		}

		/// <summary>The images of the view's buttons: the pictures of the images folder beside the program, by file name.</summary>
		protected ImageList getImageList()
		{
			ImageList l_images = new ImageList();
			string l_folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "images");
			if (Directory.Exists(l_folder))
			{
				foreach (string l_file in Directory.GetFiles(l_folder, "*.png"))
				{
					l_images.Images.Add(Path.GetFileName(l_file), System.Drawing.Image.FromFile(l_file));
				}
			}
			return l_images;
		}
	}
}
