/*
 * Defines seven named form states, wStart through wFinish, in declaration order.
 */
namespace LatticeNavigator.Forms
{
    public enum FormStateEnum
	{
		wStart,
		wTypeSrcPage,
		wFilePage,
		wSQLPage,
        wMappPage,
		wPrewPage,
        wFinish
	}
}
