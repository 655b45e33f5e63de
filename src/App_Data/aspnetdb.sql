-- Membership store of the host's SqliteMembershipProvider (App_Data/aspnetdb.sqlite):
-- the table and columns its queries use. Safe to run again; existing accounts are kept.
CREATE TABLE IF NOT EXISTS "Users" (
    "pId"                                    UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
    "Username"                               VARCHAR(255) NOT NULL,
    "ApplicationName"                        VARCHAR(255) NOT NULL,
    "Email"                                  VARCHAR(128),
    "Comment"                                VARCHAR(255),
    "Password"                               VARCHAR(255) NOT NULL,
    "PasswordQuestion"                       VARCHAR(255),
    "PasswordAnswer"                         VARCHAR(255),
    "IsApproved"                             BOOLEAN,
    "LastActivityDate"                       DATETIME,
    "LastLoginDate"                          DATETIME,
    "LastPasswordChangedDate"                DATETIME,
    "CreationDate"                           DATETIME,
    "IsOnLine"                               BOOLEAN,
    "IsLockedOut"                            BOOLEAN,
    "LastLockedOutDate"                      DATETIME,
    "FailedPasswordAttemptCount"             INTEGER,
    "FailedPasswordAttemptWindowStart"       DATETIME,
    "FailedPasswordAnswerAttemptCount"       INTEGER,
    "FailedPasswordAnswerAttemptWindowStart" DATETIME,
    UNIQUE ("Username", "ApplicationName")
);
