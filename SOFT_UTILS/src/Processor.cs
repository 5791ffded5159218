
namespace SOFT_UTILS
{
    namespace Processor
    {
        /// <summary>
        /// Delegate d'événement utilisé par le processeur d'appels de fonction
        /// </summary>
        public delegate void CmdProcessorEventHandler(object sender, CmdProcessorEventArgs e);
    }
}
