/*
 * Callback type that carries the print choice out of Print_Dialog.
 */
namespace LPanel {
    public delegate void PassPrinterSelection(PrintPages printPages);
}
