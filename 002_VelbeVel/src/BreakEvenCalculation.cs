/*
 * Solves the break-even relation Quantity × (UnitPrice − VariableCost) − FixedCost = ProfitTotal
 * for one of its five properties. The result is written back into that property. Each Get method
 * reads the other four, so those must be set beforehand.
 */
using System;

namespace VelbeVel
{
    public class BreakEvenCalculation : ICloneable
    {
        private decimal variableCost;
        public decimal VariableCost
        {
            get { return variableCost; }
            set { variableCost = value; }
        }
        private decimal fixedCost;
        public decimal FixedCost
        {
            get { return fixedCost; }
            set { fixedCost = value; }
        }
        private decimal unitPrice;
        public decimal UnitPrice
        {
            get { return unitPrice; }
            set { unitPrice = value; }
        }
        private long quantity;
        public long Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }
        private decimal profitTotal = 0.0m;
        public decimal ProfitTotal
        {
            get { return profitTotal; }
            set { profitTotal = value; }
        }

        public void GetVariableCost()
        {
            // Example: price 10, quantity 100, fixed cost 300 and profit 200 give (1000 − 500) /
            // 100 = 5. A Quantity of 0 throws DivideByZeroException.
            VariableCost = ((UnitPrice * Quantity) - (FixedCost + ProfitTotal)) / Quantity;
        }

        public void GetFixedCost()
        {
            decimal temp;
            temp = (Quantity * (UnitPrice - VariableCost) - ProfitTotal);
            // A negative result throws ExceptionInvalidInput before the assignment, so FixedCost
            // keeps its old value.
            if (temp < 0.0m)
                throw new ExceptionInvalidInput();
            FixedCost = temp;
        }

        public void GetUnitPrice()
        {
            decimal temp;
            // A Quantity of 0 throws DivideByZeroException before the sign check is reached.
            temp = (ProfitTotal + FixedCost) / Quantity + VariableCost;
            if (temp < 0.0m)
                throw new ExceptionInvalidInput();
            UnitPrice = temp;
        }

        public void GetQuantity()
        {
            long temp;
            // Convert.ToInt64 rounds to the nearest whole unit, with ties going to even. Equal
            // UnitPrice and VariableCost divide by zero and throw.
            temp = Convert.ToInt64((ProfitTotal + FixedCost) / (UnitPrice - VariableCost));
            if (temp < 0)
                throw new ExceptionInvalidInput();
            Quantity = temp;
        }

        public void GetProfit()
        {
            ProfitTotal = Quantity * (UnitPrice - VariableCost) - FixedCost;
        }

        public Object Clone()
        {
            BreakEvenCalculation cloneRecord = new BreakEvenCalculation();
            cloneRecord.VariableCost = VariableCost;
            cloneRecord.FixedCost = FixedCost;
            cloneRecord.ProfitTotal = ProfitTotal;
            cloneRecord.Quantity = Quantity;
            cloneRecord.UnitPrice = UnitPrice;
            return cloneRecord;
        }
    }
}
