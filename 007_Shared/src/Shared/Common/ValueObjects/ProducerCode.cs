/*
 * Holds an egg production system id. Parse returns a new instance whose id stays at its default of
 * zero.
 */
namespace Shared.Common.ValueObjects
{
    public class ProducerCode
    {
        public int EggProductionSystemId;
        
        public static ProducerCode Parse(string producerCodeStr)
        {
            return new ProducerCode();
        }
    }
}
