/*
 * Alliance roles built from permission bits: admin 0x3 is moderation plus administration, and
 * owner 0x7 adds ownership.
 */
using System;

[Flags]
public enum eAllianceRoles
{
    E_MEMBER = 0x00,
    E_MODERATOR = 0x01,
    E_ADMIN = 0x0003,
    E_OWNER = 0x0007,
    E_ANTICIPANT = 0x0008,

    F_BASIC = 0x0000,
    F_MODERATION = 0x0001,
    F_ADMINISTRATION = 0x0002,
    F_OWNERSHIP = 0x0004,
    F_ANTICIPANT = 0x0008

}
