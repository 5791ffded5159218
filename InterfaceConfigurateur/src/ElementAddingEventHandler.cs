/*
 * Delegate taking a sender and plain EventArgs, with no extra data.
 */
namespace InterfaceConfigurateur
{
    using System;

    internal delegate void ElementAddingEventHandler(object sender, EventArgs e);
}
