/*
 * Represents one simulated customer. The constructor draws a customer type by passing the three
 * type weights in IndependentVariables, paired with cases 1, 2 and 3, to RNGForm1.calculateCase.
 * It then copies that type's quit, wait and item-change probabilities onto the instance. Three
 * per-item replace flags start false and are set and read by item number. The type probabilities
 * are read only at construction, so they must be assigned before any Customer is built, and later
 * changes never reach customers that already exist.
 */
using System;
namespace Tez
{
    public class Customer
    {
        public int item;
        public int originalItem;
        public int order;
        public int customerType;
        public double probabilityQuit;
        public double probabilityWait;
        /// <summary>
        /// Indexed by item number 1..3 on both axes; only the six off-diagonal cells are filled, so
        /// row 0, column 0 and the diagonal stay 0.
        /// </summary>
        public double[,] probabilityChange;
        public bool wait;
        public bool replace1;
        public bool replace2;
        public bool replace3;
        public bool processed;

        /// <summary>
        /// Each customer holds its own Random instance, separate from the static generators in RNG
        /// and Distribution.
        /// </summary>
        public Random rand = new Random();

        // demand replications
        public Customer(bool wait)
        {
            processed = false;
            // A fresh array per customer, so changing one customer's entries never touches
            // another's.
            probabilityChange = new double[4, 4];

            // If this call yields a value other than 1, 2 or 3, none of the branches below runs,
            // and the quit, wait and change probabilities keep their default of 0.
            customerType = RNGForm1.calculateCase(1, IndependentVariables.probabilityCustomerType1, 2, IndependentVariables.probabilityCustomerType2,
                                               3, IndependentVariables.probabilityCustomerType3);

            if (customerType == 1)
            {
                probabilityQuit = IndependentVariables.probabilityCustomerType1Quit;
                probabilityWait = IndependentVariables.probabilityCustomerType1Wait;

                // The first digit in each name gives the row and the second the column: Change12
                // lands in [1, 2] and Change31 in [3, 1].
                probabilityChange[1, 2] = IndependentVariables.probabilityCustomerType1Change12;
                probabilityChange[1, 3] = IndependentVariables.probabilityCustomerType1Change13;
                probabilityChange[2, 1] = IndependentVariables.probabilityCustomerType1Change21;
                probabilityChange[2, 3] = IndependentVariables.probabilityCustomerType1Change23;
                probabilityChange[3, 1] = IndependentVariables.probabilityCustomerType1Change31;
                probabilityChange[3, 2] = IndependentVariables.probabilityCustomerType1Change32;
            }

            else if (customerType == 2)
            {
                probabilityQuit = IndependentVariables.probabilityCustomerType2Quit;
                probabilityWait = IndependentVariables.probabilityCustomerType2Wait;

                probabilityChange[1, 2] = IndependentVariables.probabilityCustomerType2Change12;
                probabilityChange[1, 3] = IndependentVariables.probabilityCustomerType2Change13;
                probabilityChange[2, 1] = IndependentVariables.probabilityCustomerType2Change21;
                probabilityChange[2, 3] = IndependentVariables.probabilityCustomerType2Change23;
                probabilityChange[3, 1] = IndependentVariables.probabilityCustomerType2Change31;
                probabilityChange[3, 2] = IndependentVariables.probabilityCustomerType2Change32;
            }

            else if (customerType == 3)
            {
                probabilityQuit = IndependentVariables.probabilityCustomerType3Quit;
                probabilityWait = IndependentVariables.probabilityCustomerType3Wait;

                probabilityChange[1, 2] = IndependentVariables.probabilityCustomerType3Change12;
                probabilityChange[1, 3] = IndependentVariables.probabilityCustomerType3Change13;
                probabilityChange[2, 1] = IndependentVariables.probabilityCustomerType3Change21;
                probabilityChange[2, 3] = IndependentVariables.probabilityCustomerType3Change23;
                probabilityChange[3, 1] = IndependentVariables.probabilityCustomerType3Change31;
                probabilityChange[3, 2] = IndependentVariables.probabilityCustomerType3Change32;
            }

            // Taken as given by the caller, unlike the type, which is drawn above.
            this.wait = wait;

            replace1 = false;
            replace2 = false;
            replace3 = false;
        }

        /// <summary>
        /// Only types 1..3 set a flag and any other value is ignored; once set, a flag stays set
        /// for this customer.
        /// </summary>
        public void setReplaceByType(int type)
        {
            if (type == 1)
                replace1 = true;
            else if (type == 2)
                replace2 = true;
            else if (type == 3)
                replace3 = true;
        }

        /// <summary>
        /// Returns false both for an unset flag and for a type outside 1..3, so callers cannot tell
        /// these two cases apart.
        /// </summary>
        public bool getReplaceByType(int type)
        {
            bool response = false;
            if (type == 1)
                response = replace1;
            else if (type == 2)
                response = replace2;
            else if (type == 3)
                response = replace3;

            return response;
        }
    }
}
