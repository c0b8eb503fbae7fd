/*
 * Holds an item's type together with its retailer and supplier prices, and maps item types 1..3
 * around a cycle of three.
 */
namespace Tez
{
    public class Item
    {
        public int type;
        public double retailerPrice;
        public double supplierPrice;

        public Item(int type, double retailerPrice, double supplierPrice)
        {
            this.type = type;
            this.retailerPrice = retailerPrice;
            this.supplierPrice = supplierPrice;
        }

        /// <summary>
        /// Steps one place along the cycle: 1 gives 2, 2 gives 3 and 3 gives 1; any other type
        /// gives 0.
        /// </summary>
        public static int getNextItemType(int type)
        {
            int response = 0;
            if (type == 1)
                response = 2;
            if (type == 2)
                response = 3;
            if (type == 3)
                response = 1;

            return response;
        }


        /// <summary>
        /// Steps two places, the same as calling getNextItemType twice: 1 gives 3, 2 gives 1 and 3
        /// gives 2; any other type gives 0.
        /// </summary>
        public static int getDoubleNextItemType(int type)
        {
            int response = 0;
            if (type == 1)
                response = 3;
            if (type == 2)
                response = 1;
            if (type == 3)
                response = 2;

            return response;
        }
    }
}
