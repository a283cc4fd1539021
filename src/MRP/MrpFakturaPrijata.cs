/*
 * The received invoice as MRP K/S reports it in the results file: the element that carries the
 * number of the imported document.
 */
namespace BeldeNor.MRP
{
    public class MrpFakturaPrijata
    {
        public string? DocumentNumber { get; set; }
    }
}
