/*
 * Models a supplier that places orders either sized from past demand, as ExternalSupplier does, or
 * for a quantity the caller chooses. Every order is appended with the current leadTime to two
 * lists that grow in step.
 */
using System.Collections.Generic;
using System.Linq;

namespace Tez
{
    public class Supplier
    {
        public int orderFrequency;
        public int leadTime;
        public int inventory;

        public List<int> orderQuantity = new List<int>();
        public List<int> orderLeadTime = new List<int>();


        public Supplier(int orderFrequency, int leadTime, int inventory)
        {
            this.orderFrequency = orderFrequency;
            this.leadTime = leadTime;
            this.inventory = inventory;
        }

        /// <summary>
        /// Needs at least 30 values; the first 30 are averaged with truncation, so a sum of 59
        /// gives 1, which is then multiplied by orderFrequency.
        /// </summary>
        public int order(List<int> previousDemand)
        {
            int orderAmount = 0;
            for (int n = 0; n < 30; n++)
            {
                orderAmount += previousDemand.ElementAt(n);
            }
            orderAmount /= 30;

            orderQuantity.Add(orderAmount * orderFrequency);
            orderLeadTime.Add(leadTime);

            return orderAmount * orderFrequency;
        }

        /// <summary>
        /// Records and returns quantity unchanged, with no check on its sign or size.
        /// </summary>
        public int order(int quantity)
        {
            orderQuantity.Add(quantity);
            orderLeadTime.Add(leadTime);

            return quantity;
        }
    }
}
