/*
 * Declares plain data carriers with public fields for column filters, connection details, a
 * control paired with a field name, a date span, device settings and a drop-down with its popup,
 * plus a delegate taking a control, text and value. Assigning a struct copies it, but reference
 * fields such as lists and controls stay shared between the copies.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Elegant.Ui;
using TALNEVAN.EmployeeController;

namespace Dalratra.Classes;

public struct ColFilterInfo {
    public ValueType ValueType;

    /// <summary>
    /// Null in default(ColFilterInfo); assign a list before adding filters.
    /// </summary>
    public List<string> Filters;
}

public struct ConnectionDetails {
    public string UserName;

    public string Password;

    public string ServerName;

    public bool WinAth;

    public bool Restricted;
}

public delegate void ControlStringObjectEventHandler(System.Windows.Forms.Control Cr, string Txt, object Vlu);

public struct ControlToSave {
    public System.Windows.Forms.Control Control;

    public string SaveInField;
}

public struct DateLength {
    public DateType DateType;

    public int Count;
}

public struct DeviceInfo {
    public string DeviceTypeName;

    public string DeviceGuide;

    public int DeviceTypeID;

    public DeviceType DeviceType;

    public YXConnectionType ConnectionType;

    public int Port;

    public string ConnectionTo;

    public string Info01;

    public string Info02;

    public DeviceTools Tools;
}

public struct DropDownReturn {
    public DropDown DropDown;

    public Popup Popup;
}
