test:
	bash test.sh

build:
	mkdir -p src/bin
	mcs -d:TRACE -t:library -out:src/bin/NewsInfo.dll -r:System.Web -r:System.Data -r:System.Configuration src/*.cs stubs/*.cs

db:
	service postgresql start
	-su postgres -c "createuser oc; createdb -O oc oc; psql -c \"alter role oc password 'oc'\""
	PGPASSWORD=oc psql -qh localhost -U oc oc -f sql/schema.sql

start: build db
	nginx -c $(CURDIR)/nginx.conf & MONO_TRACE_LISTENER=Console.Error fastcgi-mono-server4 --applications=/:src --socket=tcp:127.0.0.1:9085
