using System;
using System.Linq.Expressions;

namespace Ixrazo.Utils.Silverlight
{
    /// <summary>
    /// Gives the name of the member that a lambda reads, e.g. () => IsBusy gives "IsBusy", so that
    /// a PropertyChanged notification does not repeat the name as a string.
    /// </summary>
    public static class ExpressionHelper
    {
        public static string TODO_RefactorMe_GetMemberName<T>(Expression<Func<T>> extMemberAccess)
        {
            if (extMemberAccess == null)
            {
                throw new ArgumentNullException("extMemberAccess");
            }

            Expression body = extMemberAccess.Body;
            // A value-typed member read as object arrives wrapped in a conversion.
            UnaryExpression conversion = body as UnaryExpression;
            if (conversion != null && (conversion.NodeType == ExpressionType.Convert || conversion.NodeType == ExpressionType.ConvertChecked))
            {
                body = conversion.Operand;
            }

            MemberExpression member = body as MemberExpression;
            if (member == null)
            {
                throw new ArgumentException("the expression must read a field or a property", "extMemberAccess");
            }
            return member.Member.Name;
        }
    }
}
