# make: builds the device stand-ins and the projects; make test: runs the tests under Xvfb;
# make run: starts the program with the stand-ins, holding the device as TILT says.
STUBS = stubs/liboqoaccel.so stubs/libuser32.so stubs/liboqomouse.so
TILT ?= $(CURDIR)/tilt.txt
export LD_LIBRARY_PATH := $(CURDIR)/stubs

all: $(STUBS)
	xbuild /nologo /v:minimal src/OQOScreenRotate.csproj
	xbuild /nologo /v:minimal tests/OQOScreenRotate.Tests.csproj

stubs/lib%.so: stubs/%.c
	cc -shared -fPIC -o $@ $<

test: all
	xvfb-run -a sh -c 'openbox >/dev/null 2>&1 & nunit-console -nologo -noresult tests/bin/Debug/OQOScreenRotate.Tests.dll'

run: all
	OQOACCEL_TILT=$(TILT) mono src/bin/Debug/OQOScreenRotate.exe

.PHONY: all test run
