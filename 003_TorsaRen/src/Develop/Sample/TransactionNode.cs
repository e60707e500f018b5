/*
 * An empty internal class with only a parameterless constructor.
 */
namespace TorsaRen.Develop.Sample
{
    class TransactionNode
    {
        public TransactionNode()
        {
        }
    }
}
