/*
 * Eight states: Attribute, Scale, MVA and Value, each with an Update counterpart.
 */
using System;

namespace LANRERIA.ScaleEditor.Forms
{
	public enum StavEnum { Attribute, Scale, MVA, Value, MVAUpdate, AtributeUpdate, ScaleUpdate, ValueUpdate };
}
