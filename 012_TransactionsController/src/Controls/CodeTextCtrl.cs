/*
 * Declares a parameterless void delegate and the four-member ExplorerItemType enum.
 */
using System;
using System.Windows.Forms;


namespace TransactionsController.Controls
{
    public delegate void Action();
    enum ExplorerItemType { Class, Method, Property, Event }
}
