/*
 * The choices the property grids and the lists show for numbered fields. Each member's number is
 * the value stored in the game's record; a stored number with no member shows as the number.
 */
namespace Nobu13.Mode
{
    public enum Enum_Bool { 否, 是 }

    public enum Enum_SuitClass { C, B, A, S }

    public enum Enum_Voice { 声音0, 声音1, 声音2, 声音3 }

    public enum Enum_TeachMethod { 指南法0, 指南法1, 指南法2, 指南法3 }

    public enum Enum_Health { 健康, 患病 }

    public enum Enum_Gender { 男, 女 }

    public enum Enum_State { 未登场, 登场, 死亡 }

    public enum Enum_Background { 出自0, 出自1, 出自2 }
}
