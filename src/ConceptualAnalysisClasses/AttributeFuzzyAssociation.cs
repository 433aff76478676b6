/*
 * Ties an Attribute to a float degree and turns the pair into display and lookup text, adding the
 * degree in parentheses whenever it is not exactly 1.
 */
using System;

namespace ConceptualAnalysisClasses
{
    [Serializable]
    public class AttributeFuzzyAssociation
    {
        private Attribute attribute;
        private float truthValue = +1;

        public AttributeFuzzyAssociation(Attribute attribute, float truthValue)
        {
            this.attribute = attribute;
            this.truthValue = truthValue;
        }

        /// <summary>
        /// Example: name "red" with degree 0.5 gives "red(0.5)", while degree 1 gives plain "red".
        /// The float is formatted with the current culture, so the decimal separator may be a
        /// comma.
        /// </summary>
        public String GetFuzzyName()
        {
            if (truthValue != 1)
            {
                return this.Attribute.Name + "(" + truthValue.ToString() + ")";
            }
            else
            {
                return this.Attribute.Name;
            }
        }

        public String GetFuzzyID()
        {
            if (truthValue != 1)
            {
                return this.Attribute.ID + "(" + truthValue.ToString() + ")";
            }
            else
            {
                return this.Attribute.ID;
            }
        }

        public Attribute Attribute
        {
            get { return attribute; }
            set { attribute = value; }
        }

        public float TruthValue
        {
            get { return truthValue; }
            set { truthValue = value; }
        }
    }
}
