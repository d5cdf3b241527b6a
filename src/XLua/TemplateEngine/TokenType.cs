/*
 * Three token kinds with fixed values: Code is 0, Eval is 1 and Text is 2.
 */
namespace XLua.TemplateEngine
{
	public enum TokenType
	{
		Code = 0,
		Eval = 1,
		Text = 2,
	}
}
