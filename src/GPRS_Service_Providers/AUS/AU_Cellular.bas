// Mobile service provider settings for the modem macro
title="AU Cellular"
&APN="internet.au.example"
&DOMAIN="au.example"
&SMTP_SERVER="smtp.au.example"
&SMTP_PORT=587
&MAINTENANCE_APN="maint.au.example"
