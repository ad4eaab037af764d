/*
 * Wraps a cboDebitNote list in a labelled ribbon host. Both constructors add a new cboDebitNote to
 * the host's ComboBoxRibbon and then apply the name, label and widths through SetProperties. The
 * four-argument form fixes visibility to true.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace Trekker07.Custom_Controls
{
 public class cboDebitNoteHost : BrironexControls.BrironexComboBoxHost
 {
  private System.ComponentModel.IContainer components = null;
  public cboDebitNoteHost(String Name, String Label, Int32 LabelWidth, Int32 ComboBoxWidth)
   : base()
  {
   ((BrironexControls.ComboBoxRibbon)base.Control).Controls.Add(new cboDebitNote());
   base.SetProperties(Name, Label, LabelWidth, ComboBoxWidth, true, 0);
  }
  public cboDebitNoteHost(String Name, String Label, Int32 LabelWidth, Int32 ComboBoxWidth, Boolean Visible)
   : base()
  {
   ((BrironexControls.ComboBoxRibbon)base.Control).Controls.Add(new cboDebitNote());
   base.SetProperties(Name, Label, LabelWidth, ComboBoxWidth, Visible, 0);
  }

  /// <summary> 
  /// Clean up any resources being used.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
   // The container is disposed only if it exists, but base.Dispose runs on every call.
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
