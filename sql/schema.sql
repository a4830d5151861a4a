create table if not exists OCSession (UserId text, OCToken text, SessionId text);

create or replace function stp_GetSessionId(UserId text, Unused text, Token text) returns text as
'select SessionId from OCSession where UserId = $1 and OCToken = $3' language sql;
