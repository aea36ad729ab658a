/*
 * Lists entity kinds, numbered from zero in declaration order, so None is the default value.
 */
using Quantum.Entities;

namespace Quantum.Transport
{
	public enum ViewEntityType
	{
		None,
		Attribute,
		EnumerationValue,
		Interest,
		Item,
		Period,
		Person,
	}
}
