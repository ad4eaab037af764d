/*
 * Wraps a cboDayBook list in a labelled ribbon host. Each constructor places a new cboDayBook
 * inside the host's ComboBoxRibbon and then passes the name, label text and widths to
 * SetProperties. The four-argument form always makes the host visible; the other takes visibility
 * from its caller.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Trekker07.Custom_Controls
{
 public class cboDayBookHost : BrironexControls.BrironexComboBoxHost
 {
  private System.ComponentModel.IContainer components = null;
  public cboDayBookHost(String Name, String Label, Int32 LabelWidth, Int32 ComboBoxWidth, Boolean Visible)
   : base()
  {
   ((BrironexControls.ComboBoxRibbon)base.Control).Controls.Add(new cboDayBook());
   base.SetProperties(Name, Label, LabelWidth, ComboBoxWidth, Visible, 0);
  }
  public cboDayBookHost(String Name, String Label, Int32 LabelWidth, Int32 ComboBoxWidth)
   : base()
  {
   ((BrironexControls.ComboBoxRibbon)base.Control).Controls.Add(new cboDayBook());
   base.SetProperties(Name, Label, LabelWidth, ComboBoxWidth, true, 0);
  }

  /// <summary> 
  /// Clean up any resources being used.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
   // The container is disposed only when one exists, but the base host is disposed on every call.
   if (disposing && (components != null))
   {
    components.Dispose();
   }
   base.Dispose(disposing);
  }
  private void InitializeComponent()
  {
   this.components = new System.ComponentModel.Container();
  }
 }
}
