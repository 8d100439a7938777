/*
 * A mouse tool that selects a time range on a DayView by dragging with the left button. A press
 * starts a 30-minute selection, moves stretch it, and release ends it and notifies the view and
 * then the Complete subscribers.
 */
using System; using System.Xml;using System.Drawing;using System.Collections.Generic;using System.Windows.Forms;using System.ComponentModel;namespace Dalratra.Controls.ViewData.HjDayView {public class DrawTool : ITool{private DateTime startTime;
/// <summary>
/// Reset clears selecting, so moves are ignored until the next press.
/// </summary>
private bool selecting;private DayView dayView;private EventHandler complete;public void Reset(){selecting=false;}
public void MouseMove(MouseEventArgs e){if(e.Button==MouseButtons.Left){if(selecting){DateTime time=dayView.GetTimeAt(e.X,e.Y);
// Pressing at 9:00 and dragging to 10:00 selects 9:00–10:30. Dragging up to 8:00 selects
// 8:00–9:30.
if(time<startTime){dayView.SelectionStart=time;
dayView.SelectionEnd=startTime.AddMinutes(30);}else{dayView.SelectionStart=startTime;dayView.SelectionEnd=time.AddMinutes(30);}dayView.Invalidate();}}}
/// <summary>
/// Runs on every left release, even when no press was handled here.
/// </summary>
public void MouseUp(MouseEventArgs e){if(e.Button==MouseButtons.Left){dayView.Capture=false;selecting=false;
dayView.OnSelectionComplete(EventArgs.Empty);if (complete!=null)complete(this,EventArgs.Empty);}}
/// <summary>
/// The mouse is captured so that moves and the release still reach the tool after the pointer
/// leaves the view.
/// </summary>
public void MouseDown(MouseEventArgs e){if(e.Button==MouseButtons.Left){startTime=dayView.GetTimeAt(e.X,e.Y);
dayView.SelectionStart=startTime;dayView.SelectionEnd=startTime.AddMinutes(30);selecting=true;
dayView.Invalidate();dayView.Capture=true;}}public DayView DayView{get{return dayView;}set{dayView=value;}}
public event EventHandler Complete { add { complete = (System.EventHandler)System.Delegate.Combine(complete, value); }
 remove { complete = (System.EventHandler)System.Delegate.Remove(complete, value); } }
}}
