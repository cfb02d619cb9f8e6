using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.form;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The shell and admin screens of the second pass, opened as the program opens them, over the back-end stand-in.</summary>
	public class Admin2PushTests
	{
		private static T field<T>(object a_view, string a_name)
		{
			for (Type l_type = a_view.GetType(); l_type != null; l_type = l_type.BaseType)
			{
				FieldInfo l_field = l_type.GetField(a_name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				if (l_field != null)
				{
					return (T)l_field.GetValue(a_view);
				}
			}
			throw new MissingFieldException(a_view.GetType().Name, a_name);
		}

		[Fact]
		public void agreementScreenRecordsTheAgreement()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.Agreement");
			l_form.Show();
			try
			{
				field<Button>(l_form.view, "btnAgree").PerformClick();
				Assert.Equal("1", mts.main.Globals.AcceptedSPAG);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
