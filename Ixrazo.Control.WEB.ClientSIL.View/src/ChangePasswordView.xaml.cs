/*
 * Password-change child window code-behind; unlike the other views here, it leaves Language unset.
 */
using System.Windows;
using System.Windows.Controls;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
	public partial class ChangePasswordView : ChildWindow, IChangePasswordView
	{
		public ChangePasswordView() :base()
		{
			InitializeComponent();
		}
	}
}
