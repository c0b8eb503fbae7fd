/*
 * Tracks a retailer's on-hand inventory and backlogged demand for item types 1..3 in separate
 * fields, reached through getters and setters keyed by type number. For any other type the getters
 * return 0 and the setters do nothing, so a bad type number fails silently instead of throwing.
 * returnRevenueByType reads the unit selling prices from IndependentVariables rather than storing
 * them.
 */
using System.Collections.Generic;

namespace Tez
{
    public class Retailer
    {
        public int inventory1;
        public int inventory2;
        public int inventory3;

        public int backloggedDemand1;
        public int backloggedDemand2;
        public int backloggedDemand3;

        /// <summary>
        /// These lists start empty, and nothing in this class adds to them or reads them.
        /// </summary>
        public List<int> backloggedDemandType = new List<int>();
        public List<int> backloggedDemandLag = new List<int>();

        public Retailer(int inventory1, int inventory2, int inventory3)
        {
            this.inventory1 = inventory1;
            this.inventory2 = inventory2;
            this.inventory3 = inventory3;

            // Backlogs start at 0 whatever inventory is given.
            backloggedDemand1 = 0;
            backloggedDemand2 = 0;
            backloggedDemand3 = 0;
        }

        public int getInventoryByType(int type)
        {
            int response = 0;
            if (type == 1)
                response = inventory1;
            if (type == 2)
                response = inventory2;
            if (type == 3)
                response = inventory3;

            return response;
        }

        /// <summary>
        /// Overwrites rather than adds, so callers pass the new total: stock of 40 less a demand of
        /// 15 is set as 25; nothing stops a negative value.
        /// </summary>
        public void setInventoryByType(int type, int quantity)
        {
            if (type == 1)
                inventory1 = quantity;
            if (type == 2)
                inventory2 = quantity;
            if (type == 3)
                inventory3 = quantity;
        }

        public int getBackloggedDemandByType(int type)
        {
            int response = 0;
            if (type == 1)
                response = backloggedDemand1;
            if (type == 2)
                response = backloggedDemand2;
            if (type == 3)
                response = backloggedDemand3;

            return response;
        }

        public void setBackloggedDemandByType(int type, int quantity)
        {
            if (type == 1)
                backloggedDemand1 = quantity;
            if (type == 2)
                backloggedDemand2 = quantity;
            if (type == 3)
                backloggedDemand3 = quantity;
        }

        /// <summary>
        /// Returns a unit price, not a total, and reads it afresh on each call, so changes in
        /// IndependentVariables take effect at once.
        /// </summary>
        public double returnRevenueByType(int type)
        {
            double response = 0;
            if (type == 1)
                response = IndependentVariables.retailerItem1Price;
            if (type == 2)
                response = IndependentVariables.retailerItem2Price;
            if (type == 3)
                response = IndependentVariables.retailerItem3Price;

            return response;
        }
    }
}
