/*
 * Turns an item number into one integer demand, drawn from a normal distribution with that item's
 * mean and standard deviation; item numbers outside 1..3 return -1.
 */
namespace Tez
{
    public class Demand
    {
        public static int GenerateDemand(int item)
        {
            int demand = -1;

            if (item == 1)
                demand = System.Convert.ToInt32(Distribution.Normal.GenerateValue(IndependentVariables.demand1Mean, IndependentVariables.demand1StdDev));
            if (item == 2)
                demand = System.Convert.ToInt32(Distribution.Normal.GenerateValue(IndependentVariables.demand2Mean, IndependentVariables.demand2StdDev));
            if (item == 3)
                demand = System.Convert.ToInt32(Distribution.Normal.GenerateValue(IndependentVariables.demand3Mean, IndependentVariables.demand3StdDev));

            return demand;
        }
    }
}
