/*
 * Models an outside supplier that sizes each order as the integer average of the first 30 demand
 * values times its order frequency, and records every order with its lead time in two lists.
 */
using System.Collections.Generic;
using System.Linq;

namespace Tez
{
    public class ExternalSupplier
    {
        public int orderFrequency;
        public int leadTime;
        public int inventory;

        public List<int> orderQuantity = new List<int>();
        public List<int> orderLeadTime = new List<int>();


        public ExternalSupplier(int orderFrequency, int leadTime, int inventory)
        {
            this.orderFrequency = orderFrequency;
            this.leadTime = leadTime;
            this.inventory = inventory;
        }

        /// <summary>
        /// previousDemand must hold at least 30 values or ElementAt throws; integer division
        /// truncates, so values summing to 305 average 10, and with orderFrequency 7 the order is
        /// 70.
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
            // Each call appends one entry to both lists, so a given index pairs a quantity with
            // its lead time.
            orderLeadTime.Add(leadTime);

            return orderAmount * orderFrequency;
        }
    }
}
