/*
 * Runs a user-interface action chosen by an enum code and hands its result back to the caller.
 * DoAction either opens a modal form and reads that form's result after it closes, or simply
 * passes back the data given to the constructor. The constructors store settings, data access and
 * input data in fields that DoAction reads. Only the Database overload sets dataBase, which the
 * Modbus, TCP Modbus and protocol chooser paths use.
 */
using System;
using System.Configuration;

using System.Windows.Forms;



using SOFT_DAL;

using SOFT_BUSINESS.Classes;

using SOFT_ACTIONS.MBUS.IDENTIFICATION;
using SOFT_ACTIONS.USBRF.IDENTIFICATION;
using SOFT_ACTIONS.TCPIP.IDENTIFICATION;

namespace SOFT_ACTIONS
{
    public class ExecActions
    {
        
        /// <summary>
        /// Codes that DoAction handles; NoAction matches no case, so ReturnObject is left as the
        /// caller passed it.
        /// </summary>
        public enum eActions
        {
              NoAction                
            , IdentificationForm
            , IdentificationBaseRf
            , ReplacementDragAndDropRf
            , PlacementForm
            , Placement
            , RemoveDeviceRf
            , ChoixProtocolForm

        }

        protected AppSettingsSection settings = null;
        protected eActions actionCode = eActions.NoAction;
        protected DataAccess dataAccess = null;
        protected Database dataBase = null;
        protected object datasIn = null;

        public ExecActions(AppSettingsSection Settings, DataAccess DataAccess, object DatasIn)
        {
            settings = Settings;
            dataAccess = DataAccess;
            datasIn = DatasIn;
        }

        /// <summary>
        /// dataAccess is taken from Database.DataAccess, so both fields refer to the same access
        /// object, and Database must not be null.
        /// </summary>
        public ExecActions(AppSettingsSection Settings, Database Database, object DatasIn)
        {
            settings = Settings;
            dataAccess = Database.DataAccess;
            dataBase = Database;
            datasIn = DatasIn;
        }

        /// <summary>
        /// Leaves every field at its null default, so any path that reads dataBase or datasIn gets
        /// null.
        /// </summary>
        public ExecActions() { } 

        /// <summary>
        /// The result comes back only through ReturnObject, which stays unchanged when the code or
        /// protocol name matches no case.
        /// </summary>
        public bool DoAction(object InObject, eActions ActionCode, ref object ReturnObject)
        {
            bool retval = false;
            object returnObject = null;

            actionCode = ActionCode;

            try
            {
                switch (actionCode)
                {
                    case eActions.IdentificationForm:

                        {
                            // InObject must be a string or the cast throws; ToUpper makes the
                            // match case-insensitive, so "modbus" selects the Modbus branch.
                            string protocol = (string)InObject;

                            switch (protocol.ToUpper())
                            {
                                case ("MODBUS"):
                                    {

                                        // InObject and datasIn are packed into a two-element
                                        // array, and ShowDialog blocks until the form closes, so
                                        // ReturnObject is read only after the user finishes.
                                        MBUS_IdentificationForm frm = new MBUS_IdentificationForm(new object[] { InObject, datasIn }, settings, dataBase);
                                        frm.ShowDialog();

                                        ReturnObject = frm.ReturnObject;
                                    }
                                    break;

                                case ("RADIO FREQUENCE"):
                                    {
                                        // This form is built without settings, data or database.
                                        USBRF_IdentificationForm frm = new USBRF_IdentificationForm();
                                        frm.ShowDialog();
                                        ReturnObject = frm.ReturnObject;
                                    }
                                    break;
                                case ("TCP MODBUS"):
                                    {
                                        TCPIP_IdentificationForm frm = new TCPIP_IdentificationForm(new object[] { InObject, datasIn }, settings, dataBase);
                                        frm.ShowDialog();
                                        ReturnObject = frm.ReturnObject;
                                    }
                                    break;
                            }
                            }
                        break;
                    
                    case eActions.IdentificationBaseRf:
                        break;
                    case eActions.ReplacementDragAndDropRf:
                        // These codes return datasIn unchanged.
                        ReturnObject = datasIn;
                        break;
                    case eActions.PlacementForm:
                        ReturnObject = datasIn;
                        break;
                    case eActions.Placement:
                        ReturnObject = datasIn;
                        break;

                    case eActions.RemoveDeviceRf:
                        ReturnObject = datasIn;
                        break;

                    case eActions.ChoixProtocolForm:
                        // Expects at least four fields. For example, "DevA;1234;MODBUS;1" gives
                        // device DevA, parent handle 1234, active protocol MODBUS and selection
                        // enabled. Fewer fields make the indexing throw, and a non-numeric handle
                        // makes Convert.ToInt32 throw.
                        string[] param = InObject.ToString().Split(';');
                        string currentDeviceName = param[0];
                        IntPtr parentHandle = new IntPtr(Convert.ToInt32(param[1]));
                        string activeProtocol = param[2];
                        // Only the exact text "1" enables protocol selection.
                        bool enabledSelectionProtocols = param[3] == "1";

                        // The protocols of the software come from the global base; the device's active
                        // protocol cannot be unchecked.
                        ChooseDeviceType_Form frmChooseDev = new ChooseDeviceType_Form(dataBase.BaseLocation, "OBLEVO", enabledSelectionProtocols);
                        frmChooseDev.lockedProtocols.Add(new SOFT_BUSINESS.Classes.Protocoles.Protocole(activeProtocol, 0, currentDeviceName, "", true, ""));
                        // When the handle belongs to no form, the owner is set to null.
                        frmChooseDev.Owner = Form.FromHandle(parentHandle) as Form;
                        frmChooseDev.ShowDialog();
                        ReturnObject = frmChooseDev.ProtocolsSelectedList;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure from the forms or from parsing reaches the caller as an exception.
                throw ex;
            }

            return retval;
        }

     
    }
}
