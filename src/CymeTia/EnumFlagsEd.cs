/*
 * A drop-down property-grid editor for flag enums. EditValue builds a bordered panel holding a
 * checked list of the property type's non-zero members and a label, shows it through the editor
 * service, then ORs the checked members' values into the returned enum value. While the pointer
 * moves over the list, the label shows the hovered member's Description attribute (or its name)
 * and that item gets an arrow; leaving the list restores the label. The panel, list, label and
 * shared hover holder are created anew on each EditValue call, and the mouse handlers depend on
 * them.
 */
namespace CymeTia
{
	using System;
	using System.Drawing;
	using System.Drawing.Design;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	using System.Reflection;

	internal class EnumFlagsEd : System.Drawing.Design.UITypeEditor
	{
		IWindowsFormsEditorService edSvc = null;
		Panel listpanel;
		CheckedListBox checklist;
		Label description;

		string org_description="";

		private void listpanel_OnSizeChanged(object sender, EventArgs e)
		{
			// The list fills the panel inside its 1-pixel border except for 50 pixels at the
			// bottom, where the label sits; the label starts at -1 so its own border overlaps the
			// panel's.
			checklist.SetBounds(1,1,listpanel.Width-2,listpanel.Height-50);
			description.SetBounds(-1,listpanel.Height-48,listpanel.Width,49);
		}

		/// <summary>
		/// Single object shared by every item so each ToString can compare its value with the
		/// hovered one.
		/// </summary>
		class CheckParent
		{
			internal int sel_value = 0;
		}

		class CheckItem
		{
			CheckParent parent;
			internal string str;
			internal string hint;
			internal int value;

			public CheckItem(CheckParent parent, string str, int value, string hint)
			{
				this.parent = parent;
				this.str = str;
				this.hint = hint;
				this.value = value;
			}

			public override string ToString()
			{
				if (parent.sel_value == value) return str+" <--";
				else return str;
			}
		}

		CheckParent allparent;

		private void checklist_OnMouseMoved(object sender, MouseEventArgs e)
		{
			// IndexFromPoint gives -1 when the pointer is not over an item; 0 then means "nothing
			// hovered", which works because zero-valued members are never listed.
			int idx = checklist.IndexFromPoint(e.X, e.Y);
			int newsel;
			if (idx>=0){
				newsel = ((CheckItem)checklist.Items[idx]).value;
				description.Text = ((CheckItem)checklist.Items[idx]).hint;
			}
			else{
				newsel = 0;
			}
			// The selection is only touched when the hovered value changes, not on every mouse
			// move.
			if (allparent.sel_value != newsel){
				allparent.sel_value = newsel;
				checklist.SelectedIndex = idx;
			}
		}

		private void checklist_OnMouseLeave(object sender, EventArgs e)
		{
			description.Text = org_description;
			if (allparent.sel_value != 0){
				allparent.sel_value = 0;
				checklist.SelectedIndex = -1;
			}
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// Without a context, an instance, a provider or the editor service, the value is
			// returned unchanged.
			if (context != null && context.Instance != null && provider != null){
				edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				if (edSvc != null){
					allparent = new CheckParent();
					listpanel = new Panel();
					checklist = new CheckedListBox();
					description = new Label();

					listpanel.SuspendLayout();

					listpanel.BorderStyle = BorderStyle.FixedSingle;
					listpanel.Controls.AddRange(new Control[] { description, checklist });
					listpanel.Size = new Size(248, 248);
					listpanel.SizeChanged += new EventHandler(listpanel_OnSizeChanged);

					checklist.BorderStyle = BorderStyle.None;
					checklist.CheckOnClick = true;
					checklist.MouseMove   += new MouseEventHandler(checklist_OnMouseMoved);
					checklist.MouseLeave  += new EventHandler(checklist_OnMouseLeave);

					description.BorderStyle = BorderStyle.FixedSingle;
					description.BackColor   = SystemColors.Control;
					description.Font        = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					description.TextAlign   = System.Drawing.ContentAlignment.MiddleCenter;

					// Lays out the children once for the initial 248 by 248 size, before any
					// SizeChanged fires.
					listpanel_OnSizeChanged(listpanel, null);
					listpanel.ResumeLayout(false);

					// Counts one line plus one per listed member, capped at 10; for 3 members and
					// a 13-pixel font the panel height is 50 + 13 * 4 = 102.
					int lineCount=1;
                  
					foreach(String str in Enum.GetNames(context.PropertyDescriptor.PropertyType))
					{
						object member = Enum.Parse(context.PropertyDescriptor.PropertyType, str);
						int memberValue = (int)Convert.ChangeType(member, typeof(int));
						// A zero member has no bit to check, so it is left out of the list.
						if (memberValue != 0){
							lineCount++;
							FieldInfo info = context.PropertyDescriptor.PropertyType.GetField(str);
							DescriptionAttribute[] atts = (DescriptionAttribute[])info.GetCustomAttributes(typeof(DescriptionAttribute), false);
							String hint = (atts.Length > 0) ? atts[0].Description : str;
							int currentValue = (int)Convert.ChangeType(value, typeof(int));
							CheckItem chk = new CheckItem(allparent, str, memberValue, hint);
							// An item starts checked when all of its bits are set in the current
							// value, so a multi-bit member is not checked by partial overlap.
							checklist.Items.Add(chk, (currentValue & memberValue)==memberValue);
						}
					}
                                           
					if (lineCount > 10) lineCount = 10;
					listpanel.Height = 50 + checklist.Font.Height * lineCount;

					org_description = "now editing flags\n"+context.PropertyDescriptor.PropertyType.ToString();
					description.Text = org_description;

					// DropDownControl returns only after the drop-down closes, so the checked
					// items read below are the final choice.
					edSvc.DropDownControl(listpanel);

					lineCount=0;
					// The counter is reused to OR the checked values, so bits shared by several
					// members count once.
					foreach(CheckItem chk in checklist.CheckedItems) lineCount |= chk.value;

					// The drop-down has closed: its controls and the label's font are released.
					listpanel.Dispose();
					description.Font.Dispose();

					// The ORed integer is turned back into a value of the property's enum type.
					return Enum.ToObject(context.PropertyDescriptor.PropertyType, lineCount);
				}
			}
			return value;
		}
	}

}
