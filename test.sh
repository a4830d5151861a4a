#!/bin/bash
# Signs users in, opens NewsInfo.aspx through nginx and checks its hidden fields.
setsid make -s start >/tmp/newsinfo.log 2>&1 &
trap "kill -- -$!" EXIT
url=http://localhost:8085 token=S-$RANDOM
for i in $(seq 60); do curl -sf $url/NewsInfo.aspx >/dev/null && break; sleep 1; done
PGPASSWORD=oc psql -qh localhost -U oc oc -c "delete from OCSession; insert into OCSession values ('C1', 'T1', '$token')"
curl -s -c /tmp/C1 "$url/SignIn.axd?UserId=C1&GroupId=G1&OCToken=T1&ExchangeAllowedVal=NSE,BSE"
curl -s -c /tmp/C2 "$url/SignIn.axd?UserId=C2&GroupId=G2&OCToken=T2&ExchangeAllowedVal=MCX"
pass=0 fail=0
check() { # user, query, then the fields the page must hold as name=value
  html=$(curl -s -b /tmp/$1 "$url/NewsInfo.aspx?$2"); shift 2; ok=1
  for field; do grep -q "id=\"${field%%=*}\" type=\"hidden\" value=\"${field#*=}\"" <<<"$html" || { echo "FAIL: $field"; ok=; }; done
  [ $ok ] && pass=$((pass+1)) || fail=$((fail+1))
}
check C1 "ISIN=INE002A01018&MktSeg=1&Tkn=2885&AssTkn=11&SCRIP=RELIANCE" MemberId=M1 GroupId=G1 ClientId=C1 Token=$token ISIN=INE002A01018 MA=NSE,BSE MktSeg=1 Tkn=2885 AssTkn=11 SCRIP=RELIANCE
check C1 "ISIN=INE002&AssTkn=0" ISIN= AssTkn=
check C2 "" GroupId=G2 ClientId=C2 MA=MCX Token= ISIN= SCRIP=
check C1 "MktSeg=1&Tkn=26000" ISIN= MktSeg=1 Tkn=26000 MA=NSE,BSE
echo "$pass passed, $fail failed"
[ $fail = 0 ]
