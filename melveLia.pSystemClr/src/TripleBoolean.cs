namespace melveLia.pSystemClr
{
	public enum TripleBoolean
	{
		Indeterminate,
		TriFalse,
		TriTrue
	}
}
